using System;
using CALBEREL.Atlas;



namespace CALBEREL.Atlas.Role
{
    /// <summary>
    /// Custom attribute for a wellknown role. Assign this attribute to the assembly.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ATWellknownRoleAttribute
        : ATNamedGuidAttributeBase
    {
        #region Attributes

        /// <summary>
        /// Right names that must be contained in the role
        /// </summary>
        protected string[] m_rightNames;

        /// <summary>
        /// Right names that may not be present in the role
        /// </summary>
        protected string[] m_rightNamesToDelete;

        /// <summary>
        /// Id for role setup
        /// </summary>
        protected int m_setupId;

        /// <summary>
        /// Flag for administration concept
        /// </summary>
        protected bool m_adminType;

        /// <summary>
        /// Flag for not changeable role
        /// </summary>
        protected bool m_internalRole;

        #endregion


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ATWellknownRoleAttribute class.
        /// </summary>
		/// <param name="a_name">Name of the wellknown role</param>
		/// <param name="a_sGuid">String representation of the fix identifier</param>
		/// <param name="a_setupId">Setup id</param>
		/// <param name="a_rightNames">List of right names</param>
        public ATWellknownRoleAttribute(string a_name, string a_sGuid, int a_setupId, string[] a_rightNames)
            : base(a_name, a_sGuid)
        {
            // AllowMultiple lets one assembly declare several wellknown roles. A null right list
            // becomes an empty array, so RightNames never returns null. RightNamesToDelete gets no
            // default here and returns null unless a value was assigned through its named
            // argument.
            m_setupId = a_setupId;

            if (null == a_rightNames)
            {
                m_rightNames = new string[0];
            }
            else
            {
                m_rightNames = a_rightNames;
            }
        }

        #endregion



        #region Properties

        /// <summary>
        /// Gets or sets the internal role flag
        /// </summary>
        public bool InternalRole
        {
            // InternalRole and AdminType are set only through named arguments and are false when
            // omitted.
            get { return m_internalRole; }
            set { m_internalRole = value; }
        }





        /// <summary>
        /// Gets or sets the array of rights
        /// </summary>
        public string[] RightNames
        {
            get
            {
                return m_rightNames;
            }
            set
            {
                // Null assigned through the named argument is stored as an empty array, the same
                // rule the constructor applies.
                if (null == value)
                {
                    m_rightNames = new string[0];
                }
                else
                {
                    m_rightNames = value;
                }
            }
        }



        /// <summary>
        /// Gets or sets the array of rights which shall be deleted
        /// </summary>
        public string[] RightNamesToDelete
        {
            get
            {
                return m_rightNamesToDelete;
            }
            set
            {
                if (null == value)
                {
                    m_rightNamesToDelete = new string[0];
                }
                else
                {
                    m_rightNamesToDelete = value;
                }
            }
        }



        /// <summary>
        /// Gets the setup id
        /// </summary>
        public int SetupId
        {
            // SetupId has no setter and comes only from the constructor argument.
            get
            {
                return m_setupId;
            }
        }

        /// <summary>
        /// Gets or sets the flag for administrational role
        /// </summary>
        public bool AdminType
        {
            get { return m_adminType; }
            set { m_adminType = value; }
        }
        #endregion
    }
}
