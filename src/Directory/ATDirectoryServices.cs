using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Query;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
	/// Service class for AtlasDirectory
	/// </summary>
	public class ATDirectoryServices
	{
		/// <summary>Name des Datenbank-eintrag im CONFIG file</summary>
		public const string DirectoryDBIdentifier = "Main";
		
		/// <summary>Attribute für die einzelnen DB Teile in der web.config Datei:</summary>
		public const string DBConfigurationAttributeOrganisationDN		= "organisationDN";
		public const string DBConfigurationAttributeConfigurationDN		= "configurationDN";
		
		/// <summary>
		/// Backend is created lazily by DB and then shared by all callers for the life of the
		/// process.
		/// </summary>
		private static IATDirectoryDB m_db = null;
		private static string m_organisationDN = null;
		private static string m_configurationDN = null;
		private static string m_dbType = null;
		/// <summary>
		/// The cached root and container GUIDs below use empty as "not loaded"; each getter fetches
		/// from DB once and keeps the result.
		/// </summary>
		private static ATGuid m_organisationGuid = ATGuid.EmptyGuid();
		private static ATGuid m_configurationGuid = ATGuid.EmptyGuid();
		private static ATGuid m_containerBuiltinGuid = ATGuid.EmptyGuid();
		private static ATGuid m_containerLogGuid = ATGuid.EmptyGuid();
		private static ATGuid m_containerUsersGuid = ATGuid.EmptyGuid();
		private static ATGuid m_containerCTISettingsGuid = ATGuid.EmptyGuid();
		private static ATGuid m_containerGeneralSettingsGuid = ATGuid.EmptyGuid();
		private static ATGuid m_generalActionsGuid = ATGuid.EmptyGuid();
		private static ATGuid m_telConfigActionsGuid = ATGuid.EmptyGuid();
		private static ATGuid m_containerConnectorGuid = ATGuid.EmptyGuid();

		/// <summary>
		/// In-memory store for temporary objects keyed by GUID; they never reach the backend and
		/// most operations reject them.
		/// </summary>
		private static readonly ConcurrentDictionary<ATGuid, ATDirectoryObject>		m_temporaryObjects = new ConcurrentDictionary<ATGuid, ATDirectoryObject> ();

		/// <summary>ObjectClasses</summary>
		public const string DirectoryClassNamePerson				= "person";

		/// <summary>ObjectClasses</summary>
		public const string DirectoryClassNameOrganisationalPerson	= "organisationalPerson";

		/// <summary>ObjectClasses</summary>
		public const string DirectoryClassNameGroup					= "group";

		/// <summary>ObjectClasses</summary>
		public const string DirectoryClassNameOrganizationalUnit	= "organizationalUnit";

		/// <summary>ObjectClass NEM_Person</summary>
		public const string TableNamePerson		= "t_person";

		/// <summary>ObjectClass NEM_Container</summary>
		public const string TableNameContainer	= "t_container";

		/// <summary>ObjectClass NEM_UMSConfig</summary>
		public const string TableNameUmsConfig	= "t_umsConfig";

		/// <summary>ObjectClass NEM_Branch</summary>
		public const string TableNameBranch		= "t_branch";

		/// <summary>Table of the config groups</summary>
		public const string TableNameConfigGroup		= "t_configGroup";


		/// <summary>Used for setting the Max Length of char and binary data.</summary>
		public const int DataLengthUnlimited    = -1;

		/// <summary>Always used for certain types, and used when no length is specified.</summary>
		public const int DataLengthNotDefined	= 0;

		/// <summary>Max length for certain types, and the maximum length that can be passed as length when size is explicitly needed for other types (e.g. char).</summary>
		public const int DataLengthMax			= 4000;

		/// <summary>The minimum length for certain types and the minimum that can be used when length is passed.</summary>
		public const int DataLengthMin			= 1;

		/// <summary>Length of default String</summary>
		public const int MaxLengthDefault		=  256;

		/// <summary>Length of wellKnownName-Attribute</summary>
		public const int MaxLengthWellknownName	=  256;

		/// <summary>Length of Name-Attributes</summary>
		public const int MaxLengthName			=  256;

		/// <summary>Length of PhoneNumber Attributes</summary>
		public const int MaxLengthPhoneNumber	=  256;

		/// <summary>Length of Email Attributes</summary>
		public const int MaxLengthEmail			=  256;

		/// <summary>Length of Path Attributes (SettingsPath, WindowsPath, ServerPath)</summary>
		public const int MaxLengthPath			=  256;

		/// <summary>Length of bool-Attributes</summary>
		public const int MaxLengthBool			=	8;

		/// <summary>Length of long-Attributes</summary>
		public const int MaxLengthLong			=   32;

		/// <summary>Length of dateTime-Attributes</summary>
		public const int MaxLengthDateTime		=   32;

		/// <summary>Length of guid-Attributes</summary>
		public const int MaxLengthGuid			=   40;

		/// <summary>
		/// Reads the "Main" database configuration once per AppDomain; a failure here makes every
		/// later use of this type throw TypeInitializationException.
		/// </summary>
		static ATDirectoryServices()
		{
			//lookup service-databasenames
			StringDictionary	conn = ATDataServices.GetDatabaseConfiguration (DirectoryDBIdentifier);

			// m_dbType picks both the assembly and the namespace of the backend class in DB.
			m_dbType = (string) conn ["type"];
			m_organisationDN = (string) conn [DBConfigurationAttributeOrganisationDN];
			m_configurationDN = (string) conn [DBConfigurationAttributeConfigurationDN];
		}

		private ATDirectoryServices() {}

		public static ATGuid OrganisationRootGuid
		{
			get
			{
				if (!m_organisationGuid.IsEmptyGuid)
					return m_organisationGuid;

				// Cache is not locked; concurrent first calls may each query DB, which only
				// repeats the lookup.
				m_organisationGuid = DB.OrganisationRootGuid;
				return m_organisationGuid;
			}
		}

		public static ATGuid ConfigurationRootGuid
		{
			get
			{
				if (!m_configurationGuid.IsEmptyGuid)
					return m_configurationGuid;

				m_configurationGuid = DB.ConfigurationRootGuid;
				return m_configurationGuid;
			}
		}

		public static ATGuid ContainerBuiltinGuid
		{
			get
			{
				if (!m_containerBuiltinGuid.IsEmptyGuid)
					return m_containerBuiltinGuid;

				m_containerBuiltinGuid = DB.ContainerBuiltinGuid;
				return m_containerBuiltinGuid;
			}
		}

		public static ATGuid ContainerConnectorGuid
		{
			get
			{
				if (!m_containerConnectorGuid.IsEmptyGuid)
					return m_containerConnectorGuid;

				m_containerConnectorGuid = DB.ContainerConnectorGuid;
				return m_containerConnectorGuid;
			}
		}

		public static ATGuid ContainerCTISettingsGuid
		{
			get
			{
				if (!m_containerCTISettingsGuid.IsEmptyGuid)
					return m_containerCTISettingsGuid;

				m_containerCTISettingsGuid = DB.ContainerCTISettingsGuid;
				return m_containerCTISettingsGuid;
			}
		}

		public static ATGuid ContainerGeneralSettingsGuid
		{
			get
			{
				if (!m_containerGeneralSettingsGuid.IsEmptyGuid)
					return m_containerGeneralSettingsGuid;

				m_containerGeneralSettingsGuid = DB.ContainerGeneralSettingsGuid;
				return m_containerGeneralSettingsGuid;
			}
		}

		public static ATGuid GeneralActionsGuid
		{
			get
			{
				if (!m_generalActionsGuid.IsEmptyGuid)
					return m_generalActionsGuid;

				m_generalActionsGuid = DB.GeneralActionsGuid;
				return m_generalActionsGuid;
			}
		}

		public static ATGuid TelConfigActionsGuid
		{
			get
			{
				if (!m_telConfigActionsGuid.IsEmptyGuid)
					return m_telConfigActionsGuid;

				m_telConfigActionsGuid = DB.TelConfigActionsGuid;
				return m_telConfigActionsGuid;
			}
		}


		/// <summary>Property ContainerLogGuid</summary>
		public static ATGuid ContainerLogGuid
		{
			get
			{
				if (!m_containerLogGuid.IsEmptyGuid)
					return m_containerLogGuid;

				m_containerLogGuid = DB.ContainerLogGuid;
				return m_containerLogGuid;
			}
		}

		/// <summary>Property ContainerUsersGuid</summary>
		public static ATGuid ContainerUsersGuid
		{
			get
			{
				if (!m_containerUsersGuid.IsEmptyGuid)
					return m_containerUsersGuid;

				m_containerUsersGuid = DB.ContainerUsersGuid;
				return m_containerUsersGuid;
			}
		}

		/// <summary>
		/// Property ConfigurationDN
		/// </summary>
		public static string ConfigurationDN { get { return m_configurationDN; } }

		/// <summary>
		/// Property OrganisationDN
		/// </summary>
		public static string OrganisationDN { get { return m_organisationDN; } }

		/// <summary>
		/// Checks, if an object is a temporary ATDirectoryObject
		/// </summary>
		public static bool IsTemporaryObject (ATGuid a_objectGuid)
		{
			return m_temporaryObjects.ContainsKey (a_objectGuid);
		}

		/// <summary>Returns an ATDirectoryObject, if itExists.</summary> 
		public static ATDirectoryObject ReadObject (ATGuid a_objectGuid, StringCollection a_propertyNames)
		{
			ATDirectoryObject res;
			// Temporary objects are returned as the stored instance, so a_propertyNames is ignored
			// for them.
			if (m_temporaryObjects.TryGetValue (a_objectGuid, out res))
				return res;

			return DB.ReadObject (a_objectGuid, a_propertyNames);
		}

		/// <summary>Writes an ATDirectoryObject and its properties into the ATDirectory</summary> 
		public static void WriteObject (ATDirectoryObject a_object, bool a_suppressModifiedInfo = false)
		{
			// A temporary object is stored or replaced in memory and its counter raised; nothing
			// is written to the backend.
			if (a_object != null && a_object.IsTemporaryObject)
			{
				m_temporaryObjects.AddOrUpdate (a_object.ObjectGuid, a_object, (k, v) =>
					{
						return a_object;
					});
				// Counter is raised after storing, so a reader may briefly see the new object with
				// the old counter.
				a_object.ModifyCounter++;
				return;
			}
			DB.WriteObject (a_object, a_suppressModifiedInfo);
		}

		/// <summary>Inserts an ATDirectoryObject and its properties into the ATDirectory</summary> 
		public static void InsertObject (ATGuid a_parentGuid, string a_rdn, ATDirectoryObject a_object)
		{
			if (a_object != null && a_object.IsTemporaryObject)
			{
				// Only the parent is recorded; a_rdn is not applied to the temporary object, so
				// its RDN stays as already set.
				a_object.ParentObjectGuid = a_parentGuid;
				m_temporaryObjects.AddOrUpdate (a_object.ObjectGuid, a_object, (k, v) =>
				{
					return a_object;
				});
				a_object.ModifyCounter++;
				return;
			}

			DB.InsertObject (a_parentGuid, a_rdn, a_object);
		}

		/// <summary>Inserts an ATDirectoryObject and its properties into the ATDirectory</summary> 
		public static void InsertObject (ATGuid a_parentGuid, string a_rdnAttribute, string a_rdnValue, ATDirectoryObject a_object)
		{
			if (a_object != null && a_object.IsTemporaryObject)
			{
				a_object.ParentObjectGuid = a_parentGuid;
				// Same in-memory path as the other overload; a_rdnAttribute and a_rdnValue are
				// ignored for temporary objects.
				m_temporaryObjects.AddOrUpdate (a_object.ObjectGuid, a_object, (k, v) =>
				{
					return a_object;
				});
				a_object.ModifyCounter++;
				return;
			}
			DB.InsertObject (a_parentGuid, a_rdnAttribute, a_rdnValue, a_object);
		}

		/// <summary>Deletes an ATDirectoryObject and its properties from the ATDirectory</summary> 
		public static void DeleteObject (ATGuid a_objectGuid)
		{
			ATDirectoryObject res;
			// Removal from the temporary store ends the call; the backend is only asked when the
			// GUID was not temporary.
			if (m_temporaryObjects.TryRemove (a_objectGuid, out res))
				return;

			DB.DeleteObject (a_objectGuid);
		}

		/// <summary>Renames an ATDirectoryObject in the ATDirectory</summary> 
		public static void RenameObject (ATDirectoryObject a_object, string a_newRdn)
		{
			// Checks the flag and the store, so an object whose copy is temporary is refused as
			// well.
			if (a_object != null)
				if (a_object.IsTemporaryObject || m_temporaryObjects.ContainsKey (a_object.ObjectGuid))
					throw new NotImplementedException ("Not supported for temporary objects");

			DB.RenameObject (a_object, a_newRdn);
		}

		/// <summary>Renames the Rdn value of an ATDirectoryObject in the ATDirectory</summary> 
		public static void RenameObjectRdnValue (ATDirectoryObject a_object, string a_newRdn)
		{
			if (a_object != null)
				if (a_object.IsTemporaryObject || m_temporaryObjects.ContainsKey (a_object.ObjectGuid))
					throw new NotImplementedException ("Not supported for temporary objects");

			DB.RenameObjectRdnValue (a_object, a_newRdn);
		}

		/// <summary>Moves an ATDirectoryObject in the ATDirectory to another parent</summary> 
		public static void MoveObject (ATDirectoryObject a_object, ATGuid a_newParent)
		{
			if (a_object != null)
				if (a_object.IsTemporaryObject || m_temporaryObjects.ContainsKey (a_object.ObjectGuid))
					throw new NotImplementedException ("Not supported for temporary objects");

			DB.MoveObject (a_object, a_newParent);
		}

		/// <summary>Reads a Property from an ATDirectoryObject</summary> 
		public static ATDirectoryProperty ReadProperty (ATGuid a_objectGuid, string a_propertyName)
		{
			// Property-level calls on temporary objects are refused; use WriteObject or ReadObject
			// on the whole object.
			if (m_temporaryObjects.ContainsKey (a_objectGuid))
				throw new NotImplementedException ("Not supported for temporary objects");

			return DB.ReadProperty (a_objectGuid, a_propertyName);
		}

		/// <summary>Writes a Property to an ATDirectoryObject</summary> 
		public static void WriteProperty (ATGuid a_objectGuid, ATDirectoryProperty a_property)
		{
			if (m_temporaryObjects.ContainsKey (a_objectGuid))
				throw new NotImplementedException ("Not supported for temporary objects");

			DB.WriteProperty (a_objectGuid, a_property);
		}

		/// <summary>Deletes a Property from an ATDirectoryObject</summary> 
		public static void DeleteProperty (ATGuid a_objectGuid, string a_propertyName)
		{
			if (m_temporaryObjects.ContainsKey (a_objectGuid))
				throw new NotImplementedException ("Not supported for temporary objects");

			DB.DeleteProperty (a_objectGuid, a_propertyName);
		}
		
		/// <summary>Returns a list with directory objects underneath the specified parent object.</summary> 
		public static ATDirectoryObjectDictionary GetChildObjects (ATGuid a_parentGuid, string[] a_propertyNames, bool a_recursive)
		{
			// Only the parent is checked; temporary children are never included because the
			// backend does not hold them.
			if (m_temporaryObjects.ContainsKey (a_parentGuid))
				throw new NotImplementedException ("Not supported for temporary objects");

			return DB.GetChildObjects (a_parentGuid, a_propertyNames, a_recursive);
		}

		/// <summary>Returns a list with directory objects underneath the specified parent object.</summary> 
		public static ATDirectoryObjectDictionary GetChildObjects (ATGuid a_parentGuid, string[] a_propertyNames, string[] a_objectClasses, bool a_recursive)
		{
			if (m_temporaryObjects.ContainsKey (a_parentGuid))
				throw new NotImplementedException ("Not supported for temporary objects");

			return DB.GetChildObjects (a_parentGuid, a_propertyNames, a_objectClasses, a_recursive);
		}

		/// <summary>Returns a list with directory objects underneath the specified parent object.</summary> 
		public static ATDirectoryObjectDictionary GetChildObjects (ATGuid a_parentGuid, string[] a_propertyNames, ATQuery a_query, bool a_recursive)
		{
			if (m_temporaryObjects.ContainsKey (a_parentGuid))
				throw new NotImplementedException ("Not supported for temporary objects");

			return DB.GetChildObjects (a_parentGuid, a_propertyNames, a_query, a_recursive);
		}

		/// <summary>Returns a list with directory objects underneath the specified parent object.</summary> 
		public static ATDirectoryObjectDictionary GetChildObjects (ATGuid a_parentGuid, string[] a_propertyNames, string[] a_objectClasses, ATQuery a_query, bool a_recursive)
		{
			if (m_temporaryObjects.ContainsKey (a_parentGuid))
				throw new NotImplementedException ("Not supported for temporary objects");

			return DB.GetChildObjects (a_parentGuid, a_propertyNames, a_objectClasses, a_query, a_recursive);
		}

		/// <summary>Gets a distinguished Name (DN) from an ATDirectoryObject</summary> 
		public static string GetDN (ATGuid a_objectGuid)
		{
			ATDirectoryObject res;
			if (m_temporaryObjects.TryGetValue (a_objectGuid, out res))
				return res.RDN;

			return DB.GetDN (a_objectGuid);
		}

		/// <summary>Gets a Guid from an ATDirectoryObject</summary> 
		public static ATGuid GetGuid (string a_dn)
		{
			return DB.GetGuid (a_dn);
		}		

		/// <summary>
		/// Aus einer DN den RDN-Attributwert herauspopeln
		/// </summary>
		public static bool	GetHumanReadableDN (string a_dn, ref string a_retDN)
		{
			// Output is cleared first, so on false the caller gets an empty string.
			a_retDN = "";

			//DN in Einzelteile zerlegen
			string[]	parts = ExplodeDN (a_dn);
			// Null or empty result from ExplodeDN counts as failure.
			if ((parts == null) || (parts.Length == 0))
				return false;

			//erstes Element
			string		rdnValue = "";
			string		rdnAttr  = "";
			// A part that cannot be split shows as "?" so the rest of the path still prints.
			if (SplitRDN (parts [0], out rdnAttr, out rdnValue) == false)
				rdnValue = "?";		//nicht parsbar!

			a_retDN = rdnValue;

			for (int i = 1; i < parts.Length; i++)
			{
				rdnValue = "";
				rdnAttr  = "";
				if (SplitRDN (parts [i], out rdnAttr, out rdnValue) == false)
					rdnValue = "?";		//nicht parsbar!

				//Konkatenieren:
				a_retDN = a_retDN + "/" + rdnValue;
			}
			return true;
		}






		#region DN Utility Functions
		/// <summary>
		/// Split a DN in the individual RDNs
		/// </summary>
		public static string[] ExplodeDN (string a_dn)
		{
			return DB.ExplodeDN (a_dn);
		}

		/// <summary>
		/// Check, if the DN is a valid DN
		/// </summary>
		public static bool IsValidDN (string a_dn)
		{
			return DB.IsValidDN (a_dn);
		}

		/// <summary>
		/// Check, if the RDN is a valid RDN
		/// </summary>
		public static bool IsValidRDN (string a_rdn)
		{
			return DB.IsValidRDN (a_rdn);
		}

		/// <summary>
		/// Split an RDN in the RDN Attribute and Value
		/// </summary>
		public static bool SplitRDN (string a_rdn, out string a_rdnAttribute, out string a_rdnValue)
		{
			return DB.SplitRDN (a_rdn, out a_rdnAttribute, out a_rdnValue);
		}

		/// <summary>
		/// Build an RDN from the RDN Attribute and Value
		/// </summary>
		public static string BuildRDN (string a_rdnAttribute, string a_rdnValue)
		{
			return BuildRDN (a_rdnAttribute, a_rdnValue, false);
		}

		/// <summary>
		/// Build an RDN from the RDN Attribute and Value
		/// </summary>
		public static string BuildRDN (string a_rdnAttribute, string a_rdnValue, bool a_useMask)
		{
			return DB.BuildRDN (a_rdnAttribute, a_rdnValue, a_useMask);
		}

		#endregion






		/// <summary>
		/// Instanzierung des IATDirectoryDB-Clients
		/// </summary>
		private static IATDirectoryDB DB
		{
			get
			{
				if (m_db != null)
					return m_db;

				try
				{
					// Loads assembly "ATDirectoryDB"+type and class ATDirectoryDBServicesTTM in
					// the matching namespace; a null cast result is cached and returned.
					m_db = Activator.CreateInstance ("ATDirectoryDB" + m_dbType, "CALBEREL.Atlas.Directory." + m_dbType + ".ATDirectoryDBServicesTTM").Unwrap () as IATDirectoryDB;
					return m_db;
				}
				catch (Exception ex)
				{
					// Reflection wraps constructor errors, so the inner exception is thrown to
					// show the real cause; both throws lose the original stack trace.
					if (ex.InnerException != null)
						throw ex.InnerException;

					throw ex;
				}
			}
		}

		/// <summary>
		/// Property Instanz
		/// </summary>
		public static IATDirectoryDB Instance
		{
			get { return DB; }
		}
	}
}
