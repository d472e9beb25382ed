using System;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Klasse für Einträge im RegistrySet-Array.
	/// </summary>
	public class ATRegistrySetListEntry
	{
		private string m_path;
		private string m_name;
		private string m_instanceName;

		/// <summary>
		/// Gibt den Pfad des RegistrySet-Array zurück.
		/// </summary>
		public string Path
		{
			get
			{
				return m_path;
			}
		}

		/// <summary>
		/// Gibt den Name des RegistrySet-Array zurück.
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
		}

		/// <summary>
		/// Gibt der Namen der Instanz des Array in Registry zurück.
		/// </summary>
		public string InstanceName
		{
			get
			{
				return m_instanceName;
			}
		}

		/// <summary>
		/// Gibt die GUID des Objektes zurück.
		/// </summary>
		public ATGuid RegistrySetGuid
		{
			get
			{
				return m_registrySetGuid;
			}
		}

		/// <summary>
		/// Stays empty for entries built from templates only.
		/// </summary>
		private ATGuid m_registrySetGuid = ATGuid.EmptyGuid();



		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_registrySetGuid">Die Guid des Registryobjektes.</param>
		/// <param name="a_path">Der Pfad im Registry wo sich dieses RegistrySet-Array befindet.</param>
		/// <param name="a_name">Der Name des RegistrySet-Array.</param>
		/// <param name="a_instanceName">Der Name der Instanz des Array im Registry.</param>
		public ATRegistrySetListEntry(ATGuid a_registrySetGuid, string a_path, string a_name, string a_instanceName)
		{
			m_path = a_path;
			m_name = a_name;
			m_instanceName = a_instanceName;
			m_registrySetGuid = a_registrySetGuid;
		}
	}
}
