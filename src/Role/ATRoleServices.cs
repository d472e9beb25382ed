namespace CALBEREL.Atlas.Role
{
    /// <summary>
    /// Constant values used with roles
    /// </summary>
    public class ATRoleServices
    {
        #region Properties of a role

        /// <summary>
        /// The list of right names
        /// </summary>
        public const string PropertyNameCalberelAtlasListRightNames = "calberelAtlasRole_listRightNames";

        /// <summary>
        /// The internal (non-managed) role flag
        /// </summary>
        public const string PropertyNameCalberelInternalRole = "calberelAtlasRole_internalRole";

        /// <summary>
        /// The well known name
        /// </summary>
        public const string PropertyNameCalberelAtlasRoleWellknownName = "calberelAtlasRole_wellknownName";

        #endregion



        #region Properties of a role holder collector

        /// <summary>
        /// The user inheritance allowed flag
        /// </summary>
        public const string PropertyNameCalberelAtlasUserInheritanceAllowed = "calberelAtlasRoleHolderCollector_userInheritanceAllowed";

        /// <summary>
        /// The owner inheritance allowed flag
        /// </summary>
        public const string PropertyNameCalberelAtlasOwnerRoleholderInheritanceAllowed = "calberelAtlasRoleHolderCollector_ownerRoleholderInheritanceAllowed";

        #endregion



        #region Properties of a role holder

        /// <summary>
        /// The role identifier
        /// </summary>
        public const string PropertyNameCalberelAtlasRoleGuid = "calberelAtlasRoleHolder_roleGuid";

        /// <summary>
        /// The well known name
        /// </summary>
        public const string PropertyNameCalberelAtlasWellknownName = "calberelAtlasRoleHolder_wellknownName";

        #endregion



        #region Properties for role contatiners

        /// <summary>
        /// The administration task flag
        /// </summary>
        public const string PropertyNameCalberelAtlasAdminType = "calberelAtlasRole_adminType";

        /// <summary>
        /// The assigned role holders
        /// </summary>
        public const string PropertyNameCalberelAtlasRoleHolderGuidList = "calberelAtlasRoleHolder_roleHolderGuidList";

        /// <summary>
        /// The assigned SIP/Xmpp addresses
        /// </summary>
        public const string PropertyNameCalberelAtlasRoleHolderSipXmppAddressList = "calberelAtlasRoleHolder_roleHolderSipXmppAddressList";

        #endregion



        #region Class member

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ATRoleServices"/> class
        /// </summary>
        private ATRoleServices()
        {
        }

        #endregion



        #region Atlas Role class

        /// <summary>
        /// Provides class constants
        /// </summary>
        public class Role
        {
            /// <summary>
            /// Name of an role object
            /// </summary>
            public const string ClassName = "calberelAtlasRole";

            /// <summary>
            /// Name of an role object type
            /// </summary>
            public const string ObjectType = "ATRoleServices.Role";



            #region Constructors

            /// <summary>
            /// Hide implicile constructor
            /// </summary>
            private Role()
            {
            }

            #endregion
        }

        #endregion



        #region Atlas RoleHolder class

        /// <summary>
        /// Provides class constants
        /// </summary>
        public class RoleHolder
        {
            /// <summary>
            /// Name of an role holder object
            /// </summary>
            public const string ClassName = "calberelAtlasRoleHolder";

            /// <summary>
            /// Name of an role holder object type
            /// </summary>
            public const string ObjectType = "ATRoleServices.RoleHolder";



            #region Constructors

            /// <summary>
            /// Hide implicile constructor
            /// </summary>
            private RoleHolder()
            {
            }

            #endregion
        }

        #endregion



        #region Atlas RoleHolderCollector class

        /// <summary>
        /// Provides class constants
        /// </summary>
        public class RoleHolderCollector
        {
            /// <summary>
            /// Name of an role holder collector object
            /// </summary>
            public const string ClassName = "calberelAtlasRoleHolderCollector";

            /// <summary>
            /// Name of an role holder collector object type
            /// </summary>
            public const string ObjectType = "ATRoleServices.RoleHolderCollector";

            /// <summary>
            /// Relative distinguished name
            /// </summary>
            public const string RDN = "XSRoleHolderCollector";



            #region Constructors

            /// <summary>
            /// Hide implicile constructor
            /// </summary>
            private RoleHolderCollector()
            {
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
