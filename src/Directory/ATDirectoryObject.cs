/*
 * Holds one directory entry as a property dictionary plus cached identity values. ObjectGuid and
 * DN are filled lazily: the GUID is parsed from the first "objectGUID" value, and the DN is then
 * resolved through ATDirectoryServices.GetDN from that GUID. IsTemporaryObject is fixed at
 * construction. It makes ATDirectoryServices keep the object in its in-memory store and bump
 * ModifyCounter instead of writing it to the database.
 */
using System.Collections.Specialized;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Query;

namespace CALBEREL.Atlas.Directory
{
	public class ATDirectoryObject
	{
		#region Private Members

		ATDirectoryPropertyDictionary	m_properties;

		private string		m_rdn;
		private string		m_dn;
		private ATGuid		m_parentGuid = ATGuid.EmptyGuid();
		private ATGuid		m_objectGuid = ATGuid.EmptyGuid();
		/// <summary>
		/// Starts at -1. ATDirectoryServices increments it on each insert or write of a temporary
		/// object, so after the first insert it reads 0.
		/// </summary>
		private int		m_modifyCounter = -1;

		#endregion
		
		#region Constructors

		/// <summary>Default Constructor</summary>
		public ATDirectoryObject(ATDirectoryPropertyDictionary a_properties, bool a_temporaryObject = false)
		{
			m_properties = a_properties;
			IsTemporaryObject = a_temporaryObject;
		}

		#endregion

		#region Public Methods

		public bool IsTemporaryObject { get; private set; }

		#endregion

		#region Properties

		/// <summary>
		/// Property RDN
		/// </summary>
		public string RDN
		{
			get { return m_rdn; }
			set { m_rdn = value; }
		}

		/// <summary>
		/// Property DN
		/// </summary>
		public string DN
		{
			get
			{
				if (m_dn != null)
					return m_dn;
				else
				{
					// For an object in the temporary store this returns its RDN; otherwise the
					// database resolves the DN. The result is cached and is not refreshed if
					// ObjectGuid changes later.
					m_dn = ATDirectoryServices.GetDN (ObjectGuid);
					return m_dn;
				}
			}
			set
			{
				m_dn = value;
			}
		}

		/// <summary>Property ParentObjectGuid</summary>
		public ATGuid ParentObjectGuid
		{
			get { return m_parentGuid; }
			set { m_parentGuid = value; }
		}

		/// <summary>
		/// Property ObjectClass
		/// </summary>
		public string[] ObjectClass
		{
			// The property indexer yields null for a missing "objectClass", so this then throws.
			// ValueArray returns a fresh copy, so editing the array leaves the object unchanged.
			get { return Properties["objectClass"].Values.ValueArray; }
		}

		public int ModifyCounter
		{
			get { return m_modifyCounter; }
			set { m_modifyCounter = value; }
		}

		/// <summary>
		/// Property ObjectClassCollection
		/// </summary>
		public ATDirectoryValue ObjectClassCollection
		{
			get { return Properties["objectClass"].Values; }
		}

		/// <summary>Property ObjectGuid</summary>
		public ATGuid ObjectGuid
		{
			get
			{
				// An empty GUID doubles as "not yet loaded", so setting ObjectGuid to the empty
				// GUID makes the next read parse the property again.
				if (!m_objectGuid.IsEmptyGuid)
					return m_objectGuid;
				else
				{
					// Only the first "objectGUID" value is used; a missing property makes this
					// throw.
					m_objectGuid = new ATGuid (Properties["objectGUID"].Values[0]);
					return m_objectGuid;
				}
			}
			set { m_objectGuid = value; }
		}

		/// <summary>
		/// Property Properties
		/// </summary>
		public ATDirectoryPropertyDictionary	Properties { get { return m_properties; } }

		/// <summary>Gets the names of this.Properties cast to a StringCollection.</summary>
		public StringCollection PropertyNames { get { return m_properties.Names; } }

		#endregion
	}
}
