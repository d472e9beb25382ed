namespace CALBEREL.Atlas.Security
{
    using System;
    using System.Collections;
    using CALBEREL.Atlas;
    using CALBEREL.Atlas.Serialisation;

    /// <summary>
    /// Ein gültiges Token eines Benutzer enthält folgende Informationen.
    /// </summary>
    [Serializable()]
    public sealed class ATSecurityAccessToken
    {
        /// <summary>
        /// Built once when the type is initialised. IsSystem and UserType depend on the ID alone,
        /// so every token carrying the system guid behaves like this one.
        /// </summary>
        private static ATSecurityAccessToken m_systemToken = ATSecurityAccessToken.CreateSystemToken();

        private bool m_bIsSystem;
        private ATGuid m_clientUserID = ATServices.EmptyGuid;
        private ArrayList m_groupMembership;
        private ATPrivilegeBits m_privilegeBits;
        private ATGuid m_defaultRelationshipRoleParent = ATServices.EmptyGuid;

        /// <summary>
        /// Erstellt ein gültiges Rechtetoken.
        /// </summary>
        public ATSecurityAccessToken(ATGuid aClientUserId, ATPrivilegeBits aPrivilegeBits, ArrayList aGroupMembership, ATGuid aDefaultRelationshipRoleParent, UserTypeEnum aUserType, string aXmppAddress, string aUserName)
        {
            // Privilege bits and the group list are stored by reference, not copied. The system
            // token passes null for both, so readers must allow null.
            this.m_privilegeBits = aPrivilegeBits;
            this.m_groupMembership = aGroupMembership;
            this.m_clientUserID = aClientUserId;
            this.XmppAddress = aXmppAddress;
            this.UserName = aUserName;
            this.UserType = aUserType;
            // The system guid overrides aUserType: such a token is always IsSystem with UserType
            // System, whatever the caller passed.
            if (this.m_clientUserID == ATServices.UserXSSystemGuid)
            {
                this.m_bIsSystem = true;
                this.UserType = UserTypeEnum.System;
            }

            this.m_defaultRelationshipRoleParent = aDefaultRelationshipRoleParent;
        }


        /// <summary>
        /// Liefert ein system-etoken.
        /// </summary>
        private static ATSecurityAccessToken CreateSystemToken()
        {
            ATSecurityAccessToken l_newInst = new ATSecurityAccessToken(ATServices.UserXSSystemGuid, null, null, ATServices.EmptyGuid, UserTypeEnum.System, string.Empty, "System");
            return l_newInst;
        }


        /// <summary>
        /// Liefert das System-Token.
        /// </summary>
        public static ATSecurityAccessToken SystemToken
        {
            get
            {
                return m_systemToken;
            }
        }

        /// <summary>
        /// Die Art des angemeldeten Benutzers.
        /// </summary>
        public UserTypeEnum UserType
        {
            get;
            // Set only in the constructor.
            private set;
        }

        public string XmppAddress
        {
            get;
            private set;
        }

        public string UserName
        {
            get;
            private set;
        }

        /// <summary>
        ///  Liefert die User-ID bzw. bei externen Anwendern die Kontakt-Id.
        /// </summary>
        public ATGuid ClientUserID
        {
            get
            {
                return m_clientUserID;
            }
        }

        public ATGuid DefaultRelationshipRoleParent
        {
            get
            {
                return m_defaultRelationshipRoleParent;
            }
        }

        /// <summary>
        /// Ist der Benutzer das system, so ist dieses Flag == true.
        /// </summary>
        public bool IsSystem
        {
            get
            {
                return m_bIsSystem;
            }
        }

        public bool IsAnonym
        {
            get
            {
                // Anonymity depends only on the ID; UserType is not consulted.
                return m_clientUserID == ATServices.UserXSAnonymGuid;
            }
        }

        /// <summary>
        /// Liste der Gruppenmitgliedschaften (genau genommen der Gruppen-IDs) vom Typ ATGuid.
        /// </summary>
        public ArrayList GroupMembership
        {
            get
            {
                return m_groupMembership;
            }
        }

        public System.Collections.IEnumerable GetGroupMembershipEnumerable()
        {
            // Returns null, not an empty sequence, for the system token or any token created
            // without groups, so a foreach over the result needs a null check.
            if (m_groupMembership == null)
            {
                return null;
            }
            return m_groupMembership;
        }

        /// <summary>
        /// Die Bits, die die erlaubten und verbotenen Privilegien aller ACEs angeben.
        /// </summary>
        public ATPrivilegeBits PrivilegeBits
        {
            get
            {
                return m_privilegeBits;
            }
        }

        /// <summary>
        /// Die Typenliste für einen Atlas-Rechte-Clientusertoken.
        /// </summary>
        public enum UserTypeEnum
        {
            /// <summary>
            /// The numbers are explicit. The type is serializable, so serialized tokens carry these
            /// numeric values and existing numbers must keep their meaning.
            /// </summary>
            Unknown = 0,
            System = 1,
            NormalUser = 2,
            WebUser = 3,
            InternalUser = 4,
            Administrator = 5,
            FederationExtUser = 6,
        }
    }
}
