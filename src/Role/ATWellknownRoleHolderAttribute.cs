using System;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.Role
{
    /// <summary>
    /// Custom attribute for a wellknown role holder. Assign this attribute to the assembly.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ATWellknownRoleHolderAttribute
        : ATNamedAttributeBase
    {
        #region Attributes

        /// <summary>
        /// Setup id
        /// </summary>
        protected int m_setupId;

        /// <summary>
        /// Parent of the role holder
        /// </summary>
        protected ATGuid m_parentGuid;

        /// <summary>
        /// The role to assign
        /// </summary>
        protected ATGuid m_roleGuid;

        /// <summary>
        /// The list of assigned role holders
        /// </summary>
        protected ATSearchListGuid m_holderGuids = new ATSearchListGuid();

        #endregion



        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ATWellknownRoleHolderAttribute class.
        /// </summary>
        /// <param name="a_name">Name of the wellknown role holder</param>
        /// <param name="a_setupId">Setup id</param>
        /// <param name="a_sRoleGuid">Role identifier</param>
        /// <param name="a_holderGuids">Guids of the role holders</param>
        /// <param name="a_sParentGuid">Parent identifier, "ORG", "CFG" or empty</param>
        public ATWellknownRoleHolderAttribute(string a_name, int a_setupId, string a_sRoleGuid, string[] a_holderGuids, string a_sParentGuid)
            : base(a_name)
        {
            // AllowMultiple lets one assembly declare several wellknown role holders.
            m_setupId = a_setupId;
            
            m_roleGuid = new ATGuid(a_sRoleGuid);

            // a_sParentGuid must not be null, or Length throws NullReferenceException. An empty
            // string and "ORG" both select the organisation root, and "CFG" selects the
            // configuration root. The comparison is case-sensitive, so "org" is treated as a guid
            // string.
            if (a_sParentGuid.Length == 0 || a_sParentGuid == "ORG")
            {
                m_parentGuid = ATDirectoryServices.OrganisationRootGuid;
            }
            else if (a_sParentGuid == "CFG")
            {
                m_parentGuid = ATDirectoryServices.ConfigurationRootGuid;
            }
            else
            {
                m_parentGuid = new ATGuid(a_sParentGuid);
            }

            // A null holder array leaves HolderGuids empty. Otherwise each entry is converted to
            // an ATGuid and added in array order.
            if (null != a_holderGuids)
            {
                for (int i = 0; i < a_holderGuids.Length; i++)
                {
                    string sUserGuid = a_holderGuids[i];
                    ATGuid guid = new ATGuid(sUserGuid);
                    m_holderGuids.Add(guid);
                }
            }
        }

        #endregion



        #region Properties

        /// <summary>
        /// Gets the setup identifier
        /// </summary>
        public int SetupId
        {
            get { return m_setupId; }
        }

        /// <summary>
        /// Gets the parent identifier
        /// </summary>
        public ATGuid ParentGuid
        {
            get { return m_parentGuid; }
        }

        /// <summary>
        /// Gets the role identifier
        /// </summary>
        public ATGuid RoleGuid
        {
            get { return m_roleGuid; }
        }

        /// <summary>
        /// Gets the assigned identifiers of role holders
        /// </summary>
        public ATSearchListGuid HolderGuids
        {
            get { return m_holderGuids; }
        }

        #endregion
    }
}
