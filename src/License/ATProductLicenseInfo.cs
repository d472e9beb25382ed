/*
 * Describes a product by code, edition and version, with an optional guid, bundle, description,
 * end date and demo flag. Every constructor chains into the full one. Equality compares code,
 * version, edition and demo flag, and adds ValidUntil only when both sides have one. The hash uses
 * only code, edition and version, so equal objects always share a hash. Custom serialization
 * writes and reads the same nine named fields.
 */
using System;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.License
{
	[Serializable]
	public class ATProductLicenseInfo : ISerializable
	{

		public ATGuid Guid 
		{ get;private set; }

		public bool LicenseForUsers
		{ get;private set; }

		public int Code
		{ get; private set; }

		public int Edition
		{ get; private set; }

		public int Version
		{ get; private set; }

		public string Bundle
		{ get; private set; }

		public string Description { get; set; }
		/// <summary>
		/// Publicly settable and part of Equals. Changing it alters equality but not the hash code.
		/// </summary>
		public bool IsDemo { get; set; }
		public DateTime? ValidUntil
		{ get; private set; }

		public override int GetHashCode()
		{
			// Built from ToString. For code 5, edition 2 and version 1, the hash is taken from
			// "Code:5;Edition:2;Version:1".
			return ToString().GetHashCode();
		}

		public override string ToString()
		{
			return "Code:" + Code.ToString() + ";Edition:" + Edition.ToString() + ";Version:" + Version.ToString();
		}

		public override bool Equals(Object obj)
		{
			if (obj == null) { return false; }

			ATProductLicenseInfo Info = obj as ATProductLicenseInfo;
			if (Info == null) { return false; }

			// The end date counts only when both sides have one. If only one side has ValidUntil,
			// the comparison falls back to the four other fields.
			if (this.ValidUntil != null && Info.ValidUntil != null)
			{
				return (Code == Info.Code
				&& Version == Info.Version
				&& Edition == Info.Edition
				&& IsDemo == Info.IsDemo
				&& this.ValidUntil.Value == Info.ValidUntil.Value);
			}
			else
			{
				return (Code == Info.Code
				&& Version == Info.Version
				&& Edition == Info.Edition
				&& IsDemo == Info.IsDemo);
			}
		}


		public static int GetProductHashCode(int productcode, int edition, int version)
		{
			// Builds a temporary instance so the result matches GetHashCode of any instance with
			// the same three numbers.
			ATProductLicenseInfo Info = new ATProductLicenseInfo(productcode, edition, version);
			return Info.GetHashCode();
		}

		/// <summary>
		/// Yields code, edition and version 0, an empty guid, an empty description and bundle, a
		/// null ValidUntil and IsDemo false.
		/// </summary>
		public ATProductLicenseInfo()
			: this(0, 0, 0)
		{
		}
		private ATProductLicenseInfo(int a_productcode, int a_edition, int a_version)
			: this(ATGuid.EmptyGuid(), a_productcode, a_edition, a_version, "", false)
		{
		}
		public ATProductLicenseInfo(int productcode, int edition, int version, string description, bool licenseForUsers)
			:this(ATGuid.EmptyGuid(), productcode, edition, version, description, licenseForUsers)
		{
		}
		public ATProductLicenseInfo(int productcode, int edition, int version, string bundle, string description, bool licenseForUsers,
              DateTime? validUntil, bool isDemo)
            : this(ATGuid.EmptyGuid(), productcode, edition, 
				version, bundle, description, licenseForUsers, validUntil, isDemo)
		{
		}
		public ATProductLicenseInfo(ATGuid guid, int productcode, int edition, int version, string description, bool licenseForUsers)
			:this(guid, productcode, edition, version, string.Empty, description, licenseForUsers,
				null, false)
		{
		}
        public ATProductLicenseInfo(ATGuid guid, int productcode, int edition, int version, string bundle, string description, bool licenseForUsers,
            DateTime? validUntil, bool isDemo)
		{
			this.Guid = guid;
			this.Code = productcode;

			this.Edition = edition;
			this.Version = version;
			this.Bundle = bundle;
			this.Description = description;
			this.LicenseForUsers = licenseForUsers;
			this.ValidUntil = validUntil;
			this.IsDemo = isDemo;
		}
		/// <summary>
		/// The keys must match those written by GetObjectData. A missing key stops reading at that
		/// point, and the exception is swallowed, so later properties keep their defaults.
		/// </summary>
		public ATProductLicenseInfo(SerializationInfo info, StreamingContext context)
		{
			try
			{
				this.Guid = (ATGuid)info.GetValue("Guid", typeof(ATGuid));
				this.Code = (int)info.GetValue("Code", typeof(int));
				this.Edition = (int)info.GetValue("Edition", typeof(int));
				this.Version = (int)info.GetValue("Version", typeof(int));
				this.Bundle = info.GetString("Bundle");
				this.Description = info.GetString("Description");
				this.LicenseForUsers = info.GetBoolean("LicenseForUsers");
				// A null end date round-trips as null.
				this.ValidUntil = (DateTime?)info.GetValue("ValidUntil", typeof(DateTime?));
				this.IsDemo = info.GetBoolean("IsDemo");
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Failures are swallowed, so a partly written SerializationInfo can result.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				info.AddValue("Guid", this.Guid);
				info.AddValue("Code", this.Code);
				info.AddValue("Edition", this.Edition);
				info.AddValue("Version", this.Version);
				info.AddValue("Bundle", this.Bundle);
				info.AddValue("Description", this.Description);
				info.AddValue("LicenseForUsers", this.LicenseForUsers);
				info.AddValue("ValidUntil", this.ValidUntil);
				info.AddValue("IsDemo", this.IsDemo);
			}
			catch (Exception) { }
		}

	}
}
