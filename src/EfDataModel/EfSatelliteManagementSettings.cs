using System;
using System.Data.Entity;


namespace CALBEREL.Atlas.EfDataModel
{
	/// <summary>
	/// Settings of a Satellite that is managed by the ManagementBinding in Bridge
	/// </summary>
	public class EfSatelliteManagementSettings : IEntityWithGuidKey
	{
		/// <summary />
		public EfSatelliteManagementSettings()
		{
			// Each new instance gets a fresh key at construction, so a key read from the database
			// overwrites it when EF materializes the row.
			this.ObjectGuid = Guid.NewGuid();
		}

		/// <summary>
		/// Identifier
		/// </summary>
		public Guid ObjectGuid { get; set; }

		/// <summary>
		/// Name of Satellite, e.g. "AtlSat532"
		/// </summary>
		public string SatelliteName { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		public string SatelliteDescription { get; set; }

		/// <summary>
		/// Host Name or IP-Address of Satellite
		/// </summary>
		public string SatelliteHost { get; set; }

		/// <summary>
		/// Port to connect to Satellite WCF webservice
		/// </summary>
		public int SatellitePort { get; set; }

		/// <summary>
		/// Private key of platform module (used to transfer calls on behalf of user to satellite)
		/// </summary>
		public string PrivateKeyModule { get; set; }

		/// <summary>
		/// Public key of platform module (used to transfer calls on behalf of user to satellite)
		/// </summary>
		public string PublicKeyModule { get; set; }

		/// <summary>
		/// Public key of Bridge certificate (which signs uploaded binding certificates)
		/// </summary>
		public string PublicKeyBridge { get; set; }

		/// <summary>
		/// Common name of Bridge certificate (which signs uploaded binding certificates)
		/// </summary>
		public string CommonNameBridge { get; set; }

		/// <summary>
		/// Monitore dieses Satelliten automatisch, und forder ggf. Binary-Updates an ?!?
		/// </summary>
		public bool IsMonitoringActive { get; set; }

		/// <summary />
		public static void OnModelCreating(System.Data.Entity.DbModelBuilder a_modelBuilder)
		{
			a_modelBuilder.Entity<EfSatelliteManagementSettings>().ToTable("EfSatelliteManagementSettings");
			// Explicit key mapping: ObjectGuid would not be found by the Id naming convention, and
			// without it EF model building fails.
			a_modelBuilder.Entity<EfSatelliteManagementSettings>().HasKey(x => x.ObjectGuid);
		}
	}
}
