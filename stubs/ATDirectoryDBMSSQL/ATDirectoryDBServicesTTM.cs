// Stand-in of the directory store that the Atlas server keeps on SQL Server (assembly
// ATDirectoryDBMSSQL, loaded by ATDirectoryServices for the database type "MSSQL"). It keeps the
// directory in memory: a tree of entries below the organisation and configuration roots that
// atlas.xml names, with RDN, DN, GUID, modify counter, timestamps and properties, and answers
// child queries by class names and by ATQuery. Members that no caller in AtlasSrv uses throw
// NotSupportedException.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;

using CALBEREL.Atlas.Container;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Query;

namespace CALBEREL.Atlas.Directory.MSSQL
{
	/// <summary>
	/// In-memory directory store serving IATDirectoryDB.
	/// </summary>
	public class ATDirectoryDBServicesTTM : IATDirectoryDB
	{
		/// <summary>
		/// One directory entry.
		/// </summary>
		private class Entry
		{
			public ATGuid Guid;
			public ATGuid Parent;
			public string Rdn;
			public int ModifyCounter;
			public DateTime Created;
			public DateTime Modified;
			/// <summary>Stored properties by name, names compared without case</summary>
			public Dictionary<string, ATDirectoryProperty> Properties = new Dictionary<string, ATDirectoryProperty>(StringComparer.OrdinalIgnoreCase);
			public List<ATGuid> Children = new List<ATGuid>();
		}

		/// <summary>Properties that the store keeps itself; a write does not change them</summary>
		private static readonly string[] m_systemProperties = { ATDirectoryClass.PropertyNameObjectGuid, ATDirectoryClass.PropertyNameObjectName, ATDirectoryClass.PropertyNameCreateTimeStamp, ATDirectoryClass.PropertyNameModifyTimeStamp };

		/// <summary>Characters that BuildRDN masks with a backslash</summary>
		private const string m_maskedCharacters = ",+\"\\<>;=";

		private readonly object m_lock = new object();
		private readonly Dictionary<ATGuid, Entry> m_entries = new Dictionary<ATGuid, Entry>();

		private readonly ATGuid m_organisationRootGuid;
		private readonly ATGuid m_configurationRootGuid;
		private readonly ATGuid m_containerBuiltinGuid;
		private readonly ATGuid m_containerUsersGuid;
		private readonly ATGuid m_containerLogGuid;
		private readonly ATGuid m_containerConnectorGuid;
		private readonly ATGuid m_containerCTISettingsGuid;
		private readonly ATGuid m_containerGeneralSettingsGuid;
		private readonly ATGuid m_generalActionsGuid;
		private readonly ATGuid m_telConfigActionsGuid;

		/// <summary>
		/// Creates the two roots named in atlas.xml and the well-known containers below them.
		/// </summary>
		public ATDirectoryDBServicesTTM()
		{
			m_organisationRootGuid = CreateEntry(ATGuid.EmptyGuid(), ATDirectoryServices.OrganisationDN, ATContainerServices.OrganizationRoot.ClassName);
			m_configurationRootGuid = CreateEntry(ATGuid.EmptyGuid(), ATDirectoryServices.ConfigurationDN, ATContainerServices.ConfigurationRoot.ClassName);
			m_containerBuiltinGuid = CreateEntry(m_organisationRootGuid, "cn=Builtin", ATContainerServices.Builtin.ClassName);
			m_containerUsersGuid = CreateEntry(m_organisationRootGuid, "cn=Users", ATContainerServices.Container.ClassName);
			m_containerLogGuid = CreateEntry(m_configurationRootGuid, "cn=Log", ATContainerServices.Log.ClassName);
			m_containerConnectorGuid = CreateEntry(m_configurationRootGuid, "cn=Connector", ATContainerServices.Container.ClassName);
			m_containerCTISettingsGuid = CreateEntry(m_containerConnectorGuid, "cn=CTISettings", ATContainerServices.Container.ClassName);
			m_containerGeneralSettingsGuid = CreateEntry(m_containerConnectorGuid, "cn=GeneralSettings", ATContainerServices.Container.ClassName);
			m_generalActionsGuid = CreateEntry(m_containerConnectorGuid, "cn=GeneralActions", ATContainerServices.Container.ClassName);
			m_telConfigActionsGuid = CreateEntry(m_containerConnectorGuid, "cn=TelConfigActions", ATContainerServices.Container.ClassName);
		}

		#region Objects

		public ATDirectoryObject ReadObject(ATGuid a_objectGuid, StringCollection a_propertyNames)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_objectGuid);
				string[] names = null;
				if (a_propertyNames != null)
				{
					names = new string[a_propertyNames.Count];
					a_propertyNames.CopyTo(names, 0);
				}
				return CreateObject(entry, names);
			}
		}

		public void WriteObject(ATDirectoryObject a_object, bool a_suppressModifiedInfo = false)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_object.ObjectGuid);
				CheckModifyCounter(entry, a_object);
				foreach (ATDirectoryProperty property in a_object.Properties)
				{
					if (!IsSystemProperty(property.Name))
						entry.Properties[property.Name] = CopyProperty(property);
				}
				Touch(entry, !a_suppressModifiedInfo);
				UpdateObject(entry, a_object);
			}
		}

		public void InsertObject(ATGuid a_parentGuid, string a_rdn, ATDirectoryObject a_object)
		{
			lock (m_lock)
			{
				if (!m_entries.TryGetValue(a_parentGuid, out Entry parent))
					throw new ATDirectoryUnknownParentException(a_parentGuid.ToString());
				if (!IsValidRDN(a_rdn))
					throw new ArgumentException("invalid RDN: " + a_rdn, "a_rdn");
				CheckUnique(parent, a_rdn, null);

				ATDirectoryProperty guidProperty = a_object.Properties[ATDirectoryClass.PropertyNameObjectGuid];
				ATGuid guid = (guidProperty != null && guidProperty.Values.Count > 0 && !String.IsNullOrEmpty(guidProperty.Values[0])) ? a_object.ObjectGuid : ATGuid.NewGuid();
				if (m_entries.ContainsKey(guid))
					throw new ATDirectoryDuplicateObjectException(guid.ToString());

				Entry entry = new Entry { Guid = guid, Parent = parent.Guid, Rdn = a_rdn, ModifyCounter = 0, Created = Now(), };
				entry.Modified = entry.Created;
				foreach (ATDirectoryProperty property in a_object.Properties)
				{
					if (!IsSystemProperty(property.Name))
						entry.Properties[property.Name] = CopyProperty(property);
				}
				m_entries.Add(guid, entry);
				parent.Children.Add(guid);

				a_object.ObjectGuid = guid;
				UpdateObject(entry, a_object);
			}
		}

		public void InsertObject(ATGuid a_parentGuid, string a_rdnAttribute, string a_rdnValue, ATDirectoryObject a_object)
		{
			InsertObject(a_parentGuid, BuildRDN(a_rdnAttribute, a_rdnValue, true), a_object);
		}

		public void InsertObject_Migrate(ATGuid a_parentGuid, string a_rdn, ATDirectoryObject a_object)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Deletes the entry with everything below it.
		/// </summary>
		public void DeleteObject(ATGuid a_objectGuid)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_objectGuid);
				if (m_entries.TryGetValue(entry.Parent, out Entry parent))
					parent.Children.Remove(entry.Guid);
				RemoveTree(entry);
			}
		}

		public void RenameObject(ATDirectoryObject a_object, string a_newRdn)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_object.ObjectGuid);
				if (!IsValidRDN(a_newRdn))
					throw new ArgumentException("invalid RDN: " + a_newRdn, "a_newRdn");
				CheckModifyCounter(entry, a_object);
				if (m_entries.TryGetValue(entry.Parent, out Entry parent))
					CheckUnique(parent, a_newRdn, entry);
				entry.Rdn = a_newRdn;
				Touch(entry, true);
				UpdateObject(entry, a_object);
			}
		}

		public void RenameObjectRdnValue(ATDirectoryObject a_object, string a_newRdn)
		{
			string attribute;
			string value;
			lock (m_lock)
			{
				Entry entry = GetEntry(a_object.ObjectGuid);
				SplitRDN(entry.Rdn, out attribute, out value);
			}
			RenameObject(a_object, BuildRDN(attribute, a_newRdn, true));
		}

		public void MoveObject(ATDirectoryObject a_object, ATGuid a_newParent)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_object.ObjectGuid);
				if (!m_entries.TryGetValue(a_newParent, out Entry newParent))
					throw new ATDirectoryUnknownParentException(a_newParent.ToString());
				Entry above = newParent;
				while (above != null)
				{
					if (above == entry)
						throw new ArgumentException("an object cannot move below itself", "a_newParent");
					above = m_entries.TryGetValue(above.Parent, out Entry next) ? next : null;
				}
				CheckModifyCounter(entry, a_object);
				CheckUnique(newParent, entry.Rdn, entry);
				if (m_entries.TryGetValue(entry.Parent, out Entry oldParent))
					oldParent.Children.Remove(entry.Guid);
				newParent.Children.Add(entry.Guid);
				entry.Parent = newParent.Guid;
				Touch(entry, true);
				UpdateObject(entry, a_object);
			}
		}

		#endregion

		#region Properties

		public ATDirectoryProperty ReadProperty(ATGuid a_objectGuid, string a_propertyName)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_objectGuid);
				return GetProperty(entry, a_propertyName);
			}
		}

		public void WriteProperty(ATGuid a_objectGuid, ATDirectoryProperty a_property)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_objectGuid);
				if (IsSystemProperty(a_property.Name))
					throw new ArgumentException("the store keeps this property itself: " + a_property.Name, "a_property");
				entry.Properties[a_property.Name] = CopyProperty(a_property);
				Touch(entry, true);
			}
		}

		public void DeleteProperty(ATGuid a_objectGuid, string a_propertyName)
		{
			lock (m_lock)
			{
				Entry entry = GetEntry(a_objectGuid);
				if (entry.Properties.Remove(a_propertyName))
					Touch(entry, true);
			}
		}

		#endregion

		#region Child queries

		public ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, bool a_recursive)
		{
			return GetChildObjects(a_parentGuid, a_propertyNames, null, null, a_recursive);
		}

		public ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, string[] a_classNames, bool a_recursive)
		{
			return GetChildObjects(a_parentGuid, a_propertyNames, a_classNames, null, a_recursive);
		}

		public ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, ATQuery a_query, bool a_recursive)
		{
			return GetChildObjects(a_parentGuid, a_propertyNames, null, a_query, a_recursive);
		}

		/// <summary>
		/// Children (or all descendants) whose object class is one of a_classNames (any class when
		/// null) and that match the filter of a_query (all when null).
		/// </summary>
		public ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, string[] a_classNames, ATQuery a_query, bool a_recursive)
		{
			lock (m_lock)
			{
				Entry parent = GetEntry(a_parentGuid);
				ATDirectoryObjectDictionary result = new ATDirectoryObjectDictionary();
				List<Entry> found = new List<Entry>();
				CollectChildren(parent, a_recursive, found);
				foreach (Entry entry in found)
				{
					if (a_classNames != null && !HasClass(entry, a_classNames))
						continue;
					if (a_query != null && a_query.Filter != null && !ATDirectoryQueryMatch.Matches(a_query.Filter, GetAllProperties(entry)))
						continue;
					result.Add(CreateObject(entry, a_propertyNames));
				}
				return result;
			}
		}

		#endregion

		#region Well-known guids

		public ATGuid OrganisationRootGuid { get { return m_organisationRootGuid; } }

		public ATGuid ConfigurationRootGuid { get { return m_configurationRootGuid; } }

		public ATGuid ContainerBuiltinGuid { get { return m_containerBuiltinGuid; } }

		public ATGuid ContainerCTISettingsGuid { get { return m_containerCTISettingsGuid; } }

		public ATGuid ContainerGeneralSettingsGuid { get { return m_containerGeneralSettingsGuid; } }

		public ATGuid ContainerLogGuid { get { return m_containerLogGuid; } }

		public ATGuid ContainerConnectorGuid { get { return m_containerConnectorGuid; } }

		public ATGuid GeneralActionsGuid { get { return m_generalActionsGuid; } }

		public ATGuid TelConfigActionsGuid { get { return m_telConfigActionsGuid; } }

		public ATGuid ContainerUsersGuid { get { return m_containerUsersGuid; } }

		#endregion

		#region DN and RDN

		public string GetDN(ATGuid a_objectGuid)
		{
			lock (m_lock)
			{
				return GetDN(GetEntry(a_objectGuid));
			}
		}

		public ATGuid GetGuid(string a_dn)
		{
			string[] parts = ExplodeDN(a_dn);
			if (parts == null)
				throw new ATDirectoryUnknownObjectException(a_dn);
			string key = NormaliseDN(parts);
			lock (m_lock)
			{
				foreach (Entry entry in m_entries.Values)
				{
					if (String.Equals(NormaliseDN(ExplodeDN(GetDN(entry))), key, StringComparison.OrdinalIgnoreCase))
						return entry.Guid;
				}
			}
			throw new ATDirectoryUnknownObjectException(a_dn);
		}

		/// <summary>
		/// The RDNs of a DN, the root first: "cn=a,ou=b,o=c" gives "o=c", "ou=b", "cn=a". Null for an
		/// invalid DN.
		/// </summary>
		public string[] ExplodeDN(string a_dn)
		{
			List<string> parts = SplitDN(a_dn);
			if (parts == null)
				return null;
			foreach (string part in parts)
			{
				if (!IsValidSingleRDN(part))
					return null;
			}
			parts.Reverse();
			return parts.ToArray();
		}

		public bool IsValidDN(string a_dn)
		{
			return ExplodeDN(a_dn) != null;
		}

		public bool IsValidRDN(string a_rdn)
		{
			List<string> parts = SplitDN(a_rdn);
			return parts != null && parts.Count == 1 && IsValidSingleRDN(parts[0]);
		}

		/// <summary>
		/// "cn=a\,b" gives "cn" and "a,b".
		/// </summary>
		public bool SplitRDN(string a_rdn, out string a_rdnAttribute, out string a_rdnValue)
		{
			a_rdnAttribute = null;
			a_rdnValue = null;
			if (!IsValidRDN(a_rdn))
				return false;
			string rdn = a_rdn.Trim();
			int index = rdn.IndexOf('=');
			a_rdnAttribute = rdn.Substring(0, index).Trim();
			a_rdnValue = Unmask(rdn.Substring(index + 1).Trim());
			return true;
		}

		public string BuildRDN(string a_rdnAttribute, string a_rdnValue)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// With a_useMask the special characters of the value are masked by a backslash.
		/// </summary>
		public string BuildRDN(string a_rdnAttribute, string a_rdnValue, bool a_useMask)
		{
			if (!a_useMask)
				return a_rdnAttribute + "=" + a_rdnValue;

			StringBuilder value = new StringBuilder();
			foreach (char c in a_rdnValue)
			{
				if (m_maskedCharacters.IndexOf(c) >= 0)
					value.Append('\\');
				value.Append(c);
			}
			return a_rdnAttribute + "=" + value.ToString();
		}

		public string DNToReverseDN(string a_dn)
		{
			throw new NotSupportedException();
		}

		public StringCollection GetPropertyNames(string[] a_classNames)
		{
			throw new NotSupportedException();
		}

		public ATDataConnection DBConnection
		{
			get { throw new NotSupportedException(); }
		}

		#endregion

		#region Private Methods

		private ATGuid CreateEntry(ATGuid a_parentGuid, string a_rdn, string a_className)
		{
			ATGuid guid = ATGuid.NewGuid();
			Entry entry = new Entry { Guid = guid, Parent = a_parentGuid, Rdn = a_rdn, ModifyCounter = 0, Created = Now() };
			entry.Modified = entry.Created;
			ATDirectoryProperty objectClass = new ATDirectoryProperty(ATDirectoryClass.PropertyNameObjectClass);
			objectClass.Values.Add(ATDirectoryClass.DirectoryClassName);
			objectClass.Values.Add(a_className);
			entry.Properties[objectClass.Name] = objectClass;
			m_entries.Add(guid, entry);
			if (m_entries.TryGetValue(a_parentGuid, out Entry parent))
				parent.Children.Add(guid);
			return guid;
		}

		private Entry GetEntry(ATGuid a_objectGuid)
		{
			if (a_objectGuid == null || !m_entries.TryGetValue(a_objectGuid, out Entry entry))
				throw new ATDirectoryUnknownObjectException(a_objectGuid == null ? "" : a_objectGuid.ToString());
			return entry;
		}

		private void CheckModifyCounter(Entry a_entry, ATDirectoryObject a_object)
		{
			if (a_object.ModifyCounter != a_entry.ModifyCounter)
				throw new ATDirectoryModifiedException(a_entry.Modified, GetDN(a_entry));
		}

		private void CheckUnique(Entry a_parent, string a_rdn, Entry a_self)
		{
			string key = NormaliseDN(ExplodeDN(a_rdn));
			foreach (ATGuid child in a_parent.Children)
			{
				Entry sibling = m_entries[child];
				if (sibling != a_self && String.Equals(NormaliseDN(ExplodeDN(sibling.Rdn)), key, StringComparison.OrdinalIgnoreCase))
					throw new ATDirectoryNotUniqueException(a_parent.Guid.ToString(), a_rdn);
			}
		}

		private void Touch(Entry a_entry, bool a_setModified)
		{
			a_entry.ModifyCounter++;
			if (a_setModified)
				a_entry.Modified = Now();
		}

		private void RemoveTree(Entry a_entry)
		{
			foreach (ATGuid child in a_entry.Children)
				RemoveTree(m_entries[child]);
			m_entries.Remove(a_entry.Guid);
		}

		private void CollectChildren(Entry a_parent, bool a_recursive, List<Entry> a_found)
		{
			foreach (ATGuid child in a_parent.Children)
			{
				Entry entry = m_entries[child];
				a_found.Add(entry);
				if (a_recursive)
					CollectChildren(entry, true, a_found);
			}
		}

		private static bool HasClass(Entry a_entry, string[] a_classNames)
		{
			if (!a_entry.Properties.TryGetValue(ATDirectoryClass.PropertyNameObjectClass, out ATDirectoryProperty objectClass))
				return false;
			foreach (string value in objectClass.Values)
			{
				foreach (string className in a_classNames)
				{
					if (String.Equals(value, className, StringComparison.OrdinalIgnoreCase))
						return true;
				}
			}
			return false;
		}

		private string GetDN(Entry a_entry)
		{
			if (m_entries.TryGetValue(a_entry.Parent, out Entry parent))
				return a_entry.Rdn + "," + GetDN(parent);
			return a_entry.Rdn;
		}

		private static string NormaliseDN(string[] a_parts)
		{
			return a_parts == null ? null : String.Join(",", a_parts);
		}

		/// <summary>
		/// The properties of the entry together with those the store keeps itself.
		/// </summary>
		private Dictionary<string, ATDirectoryProperty> GetAllProperties(Entry a_entry)
		{
			Dictionary<string, ATDirectoryProperty> result = new Dictionary<string, ATDirectoryProperty>(a_entry.Properties, StringComparer.OrdinalIgnoreCase);
			foreach (string name in m_systemProperties)
				result[name] = GetProperty(a_entry, name);
			return result;
		}

		private ATDirectoryProperty GetProperty(Entry a_entry, string a_propertyName)
		{
			ATDirectoryProperty result;
			if (String.Equals(a_propertyName, ATDirectoryClass.PropertyNameObjectGuid, StringComparison.OrdinalIgnoreCase))
				result = new ATDirectoryProperty(ATDirectoryClass.PropertyNameObjectGuid) { Values = new ATDirectoryValue(a_entry.Guid.ToString()) };
			else if (String.Equals(a_propertyName, ATDirectoryClass.PropertyNameObjectName, StringComparison.OrdinalIgnoreCase))
				result = new ATDirectoryProperty(ATDirectoryClass.PropertyNameObjectName) { Values = new ATDirectoryValue(GetName(a_entry)) };
			else if (String.Equals(a_propertyName, ATDirectoryClass.PropertyNameCreateTimeStamp, StringComparison.OrdinalIgnoreCase))
				result = new ATDirectoryProperty(ATDirectoryClass.PropertyNameCreateTimeStamp) { Values = new ATDirectoryValue(FormatTime(a_entry.Created)) };
			else if (String.Equals(a_propertyName, ATDirectoryClass.PropertyNameModifyTimeStamp, StringComparison.OrdinalIgnoreCase))
				result = new ATDirectoryProperty(ATDirectoryClass.PropertyNameModifyTimeStamp) { Values = new ATDirectoryValue(FormatTime(a_entry.Modified)) };
			else if (a_entry.Properties.TryGetValue(a_propertyName, out ATDirectoryProperty stored))
				result = CopyProperty(stored);
			else
				result = null;
			return result;
		}

		private string GetName(Entry a_entry)
		{
			string[] parts = ExplodeDN(a_entry.Rdn);
			SplitRDN(parts[parts.Length - 1], out string attribute, out string value);
			return value;
		}

		/// <summary>
		/// A new object for the entry holding the named properties (all when null); properties
		/// without a value are left out.
		/// </summary>
		private ATDirectoryObject CreateObject(Entry a_entry, IEnumerable<string> a_propertyNames)
		{
			ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
			IEnumerable<string> names = a_propertyNames ?? GetAllProperties(a_entry).Keys;
			foreach (string name in names)
			{
				ATDirectoryProperty property = GetProperty(a_entry, name);
				if (property != null && property.Values.Count > 0 && properties[property.Name] == null)
					properties.Add(property);
			}
			ATDirectoryObject result = new ATDirectoryObject(properties);
			result.ObjectGuid = a_entry.Guid;
			result.RDN = a_entry.Rdn;
			result.DN = GetDN(a_entry);
			result.ParentObjectGuid = a_entry.Parent;
			result.ModifyCounter = a_entry.ModifyCounter;
			return result;
		}

		/// <summary>
		/// Hands the state of the entry back to the object that was written.
		/// </summary>
		private void UpdateObject(Entry a_entry, ATDirectoryObject a_object)
		{
			a_object.RDN = a_entry.Rdn;
			a_object.DN = GetDN(a_entry);
			a_object.ParentObjectGuid = a_entry.Parent;
			a_object.ModifyCounter = a_entry.ModifyCounter;
			foreach (string name in m_systemProperties)
			{
				ATDirectoryProperty property = GetProperty(a_entry, name);
				ATDirectoryProperty target = a_object.Properties[name];
				if (target != null)
					target.Values = property.Values;
				else
					a_object.Properties.Add(property);
			}
		}

		private static ATDirectoryProperty CopyProperty(ATDirectoryProperty a_property)
		{
			ATDirectoryProperty result = new ATDirectoryProperty(a_property.Name, a_property.Type ?? ATDirectoryClassMemberAttribute.TypeString);
			if (a_property.Values != null)
			{
				foreach (string value in a_property.Values)
					result.Values.Add(value);
			}
			return result;
		}

		private static bool IsSystemProperty(string a_name)
		{
			foreach (string name in m_systemProperties)
			{
				if (String.Equals(name, a_name, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Splits at the commas that are not masked; null for an empty DN or one with a dangling
		/// mask.
		/// </summary>
		private static List<string> SplitDN(string a_dn)
		{
			if (String.IsNullOrWhiteSpace(a_dn))
				return null;
			List<string> parts = new List<string>();
			StringBuilder current = new StringBuilder();
			for (int i = 0; i < a_dn.Length; i++)
			{
				char c = a_dn[i];
				if (c == '\\')
				{
					if (i + 1 >= a_dn.Length)
						return null;
					current.Append(c).Append(a_dn[++i]);
				}
				else if (c == ',')
				{
					parts.Add(current.ToString().Trim());
					current.Clear();
				}
				else
					current.Append(c);
			}
			parts.Add(current.ToString().Trim());
			return parts;
		}

		/// <summary>
		/// attribute=value, the attribute a letter followed by letters, digits or hyphens, the value
		/// not empty.
		/// </summary>
		private static bool IsValidSingleRDN(string a_rdn)
		{
			int index = a_rdn.IndexOf('=');
			if (index <= 0)
				return false;
			string attribute = a_rdn.Substring(0, index).Trim();
			if (attribute.Length == 0 || !Char.IsLetter(attribute[0]))
				return false;
			foreach (char c in attribute)
			{
				if (!Char.IsLetterOrDigit(c) && c != '-')
					return false;
			}
			return a_rdn.Substring(index + 1).Trim().Length > 0;
		}

		private static string Unmask(string a_value)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < a_value.Length; i++)
			{
				if (a_value[i] == '\\' && i + 1 < a_value.Length)
					i++;
				result.Append(a_value[i]);
			}
			return result.ToString();
		}

		private static DateTime Now()
		{
			DateTime now = DateTime.UtcNow;
			return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc);
		}

		private static string FormatTime(DateTime a_time)
		{
			return a_time.ToString("s", CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
