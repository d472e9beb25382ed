using System;
using CALBEREL.Atlas;



namespace CALBEREL.Atlas.Role
{
    /// <summary>
    /// Serialisable data of a role entity
    /// </summary>
    [Serializable]
    public class ATRoleSerial
    {
        #region Attributes

        /// <summary>
        /// Rights of the role
        /// </summary>
        private ATSearchListString m_rights;

        /// <summary>
        /// Persistent identifier 
        /// </summary>
        private ATGuid m_guid;

        /// <summary>
        /// Name of the role
        /// </summary>
        private string m_name;

        #endregion



        #region Properties

        /// <summary>
        /// Gets the name
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// Gets the persistent identifier
        /// </summary>
        public ATGuid Guid
        {
            get
            {
                return m_guid;
            }
        }

        /// <summary>
        /// Gets a search list of rights
        /// </summary>
        public ATSearchListString Rights
        {
            get
            {
                return m_rights;
            }
        }

        /// <summary>
        /// Gets or sets the flag for an internal Atlas role
        /// </summary>
        public bool InternalRole
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the flag for an administration type
        /// </summary>
        public bool AdminType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a description
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        #endregion



        /// <summary>
        /// Checks whether the role contains a right
        /// </summary>
        /// <param name="a_rightName">The right name</param>
        /// <returns>True if present</returns>
        public bool Contains(string a_rightName)
        {
            // The rights list passed to the constructor is not checked; a null list makes this
            // call throw NullReferenceException.
            return m_rights.Contains(a_rightName);
        }



        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ATRoleSerial"/> class.
        /// </summary>
        /// <param name="aGuid">The identifier</param>
        /// <param name="aName">The name</param>
        /// <param name="aRights">The right set</param>
        public ATRoleSerial(ATGuid aGuid, string aName, ATSearchListString aRights)
        {
            // Name, Guid and Rights can only be set here; the properties expose no setters.
            m_rights = aRights;
            m_guid = aGuid;
            m_name = aName;
            // Defaults apply until a caller sets them: not internal, not an administration type,
            // and an empty description rather than null.
            InternalRole = false;
            AdminType = false;
            Description = "";
        }

        #endregion
    }
}
