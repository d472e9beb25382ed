using System;
using System.Collections.Generic;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// contains config group specific data.
    /// </summary>
    [Serializable]
    public class ATConfigGroup : ATContainerSerialBase
    {
        #region Properties

        /// <summary>
        /// Functions is always a new empty list after construction and is never copied from the
        /// initialisation interface.
        /// </summary>
        public List<string> Functions { get; set; }

        /// <summary>
        /// contains functions which have to be reloaded from directory
        /// internally used property, which is not serialized in configurations à la XML
        /// </summary>
        public List<string> FunctionsIndividual { get; set; }

        /// <summary>
        /// contains functions which are specified as "allowed" for individual users
        /// </summary>
        public List<string> FunctionsAllowed { get; set; }

        /// <summary>
        /// contains functions which are specified as "default group" for individual users
        /// </summary>
        public List<string> FunctionsDefaultGroup { get; set; }

        /// <summary>
        /// Starts as an empty list in both constructors and is filled by callers after creation.
        /// </summary>
        public List<int> LicenceProductCodes { get; set; }

        /// <summary>
        /// name of configuration group
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// configuration type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// count of persons currently assigned to this container
        /// </summary>
        public int UserCount { get; set; }

        /// <summary>
        /// reference to another config group, used for initialising functions new user objects, contains default function settings for the complete branch
        /// </summary>
        public ATConfigGroup ConfigGroupDefault { get; set; }

        /// <summary>
        /// guid of Users Ace group
        /// </summary>
        public ATGuid GuidSecGroupUsers { get; set; }

        /// <summary>
        /// guid of branch subordinate number range, used during number initialisation
        /// </summary>
        public ATGuid GuidBranch { get; set; }

        /// <summary>
        /// group for acess control for persons who are in this config group and visible for persons within own branch
        /// </summary>
        public ATGuid GuidSecGroupBranchUsers { get; set; }
        /// <summary>
        /// The container and security references from here down to the role holders are the set
        /// reset by ClearSecurityGuids and copied by the initialisation constructor.
        /// </summary>
        public ATGuid GuidTemplateContainer { get; set; }
        public ATGuid GuidResContainer { get; set; }

        /// <summary>
        /// very important person container
        /// </summary>
        public ATGuid GuidResContainerVip { get; set; }

        /// <summary>
        /// container with role holders supporting role "UnknonwPerson"
        /// </summary>
        public ATGuid GuidRoleHolderUnknownPerson { get; set; }

        /// <summary>
        /// container with role holders supporting role "ExternalPerson"
        /// </summary>
        public ATGuid GuidRoleHolderExternalPerson { get; set; }

        /// <summary>
        /// container with role holders supporting role "Coworker"
        /// </summary>
        public ATGuid GuidRoleHolderCoworker { get; set; }

        /// <summary>
        /// container with role holders supporting role "Coworker" but with access restricted to own branch (thus only own coworkers)
        /// </summary>
        public ATGuid GuidRoleHolderCoworkerOwnBranch { get; set; }

        /// <summary>
        /// These fifteen template guids are handled together by ClearTemplatesGuids,
        /// CopyTemplatesGuidsFrom and the initialisation constructor. A new template reference must
        /// be added to all three, and to GetTemplateGuid if it should be found by function name.
        /// </summary>
        public ATGuid GuidSms { get; set; }
        public ATGuid GuidFax { get; set; }
        public ATGuid GuidVoicemail { get; set; }
        public ATGuid GuidAnnouncement { get; set; }
        public ATGuid GuidCollaboration { get; set; }
        public ATGuid GuidPasswordComplexity { get; set; }
        public ATGuid GuidLanguage { get; set; }
        public ATGuid GuidMobileControl { get; set; }
        public ATGuid GuidPresence { get; set; }
        public ATGuid GuidContactList { get; set; }
        public ATGuid GuidWorkstation { get; set; }
        public ATGuid GuidTelephony { get; set; }
        public ATGuid GuidClient { get; set; }
        public ATGuid GuidInstantMessaging { get; set; }
        public ATGuid GuidFederation { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// clear guids and names of templates in local object
        /// </summary>
        public void ClearTemplatesGuids()
        {
            // Only template references are reset. Security references, name, type, lists and the
            // default group stay untouched.
            GuidSms = ATGuid.EmptyGuid();
            GuidFax = ATGuid.EmptyGuid();
            GuidVoicemail = ATGuid.EmptyGuid();
            GuidAnnouncement = ATGuid.EmptyGuid();
            GuidCollaboration = ATGuid.EmptyGuid();
            GuidPasswordComplexity = ATGuid.EmptyGuid();
            GuidLanguage = ATGuid.EmptyGuid();
            GuidMobileControl = ATGuid.EmptyGuid();
            GuidPresence = ATGuid.EmptyGuid();
            GuidContactList = ATGuid.EmptyGuid();
            GuidWorkstation = ATGuid.EmptyGuid();
            GuidTelephony = ATGuid.EmptyGuid();
            GuidClient = ATGuid.EmptyGuid();
            GuidInstantMessaging = ATGuid.EmptyGuid();
            GuidFederation = ATGuid.EmptyGuid();
        } // ClearTemplatesGuids

        /// <summary>
        /// copy template guids from one config group to another
        /// </summary>
        /// <param name="aOther">config group, from which template guids shall be copied</param>
        public void CopyTemplatesGuidsFrom(ATConfigGroup aOther)
        {
            // all but not own properties,...!
            GuidSms = aOther.GuidSms;
            // Only the template guids are taken over. Name, type, security references and function
            // lists of this group keep their own values.
            GuidFax = aOther.GuidFax;
            GuidVoicemail = aOther.GuidVoicemail;
            GuidAnnouncement = aOther.GuidAnnouncement;
            GuidCollaboration = aOther.GuidCollaboration;
            GuidPasswordComplexity = aOther.GuidPasswordComplexity;
            GuidLanguage = aOther.GuidLanguage;
            GuidMobileControl = aOther.GuidMobileControl;
            GuidPresence = aOther.GuidPresence;
            GuidContactList = aOther.GuidContactList;
            GuidWorkstation = aOther.GuidWorkstation;
            GuidTelephony = aOther.GuidTelephony;
            GuidClient = aOther.GuidClient;
            GuidInstantMessaging = aOther.GuidInstantMessaging;
            GuidFederation = aOther.GuidFederation;
        } // CopyTemplatesGuidsFrom

        /// <summary>
        /// find template guid for given function name
        /// </summary>
        /// <param name="aFunction">function name</param>
        /// <returns>guid (empty, if function name was unknown)</returns>
        public ATGuid GetTemplateGuid(string aFunction)
        {
            // Null, empty and whitespace-only names return an empty guid before the switch is
            // reached.
            if (String.IsNullOrWhiteSpace(aFunction))
            {
                return ATGuid.EmptyGuid();
            }

            // The match is exact and case-sensitive.
            switch (aFunction)
            {
                case "Announcement": { return GuidAnnouncement; }
                case "Client": { return GuidClient; }
                case "Collaboration": { return GuidCollaboration; }
                case "ContactList": { return GuidContactList; }
                case "Fax": { return GuidFax; }
                case "InstantMessaging": { return GuidInstantMessaging; }
                case "Language": { return GuidLanguage; }
                case "MobileControl": { return GuidMobileControl; }
                case "PasswordComplexity": { return GuidPasswordComplexity; }
                case "Presence": { return GuidPresence; }
                case "Sms": { return GuidSms; }
                case "Telephony": { return GuidTelephony; }
                case "Voicemail": { return GuidVoicemail; }
                case "Workstation": { return GuidWorkstation; }
                case "Federation": { return GuidFederation; }
                default: { return ATGuid.EmptyGuid(); }
            } // switch ( aFunction )
        } // GetTemplateGuid

        /// <summary>
        /// clear GUIDs which point to security objects 
        /// </summary>
        public void ClearSecurityGuids()
        {
            // The branch and container references are reset together with the security groups.
            // Template guids are not affected.
            GuidSecGroupUsers = ATGuid.EmptyGuid();
            GuidBranch = ATGuid.EmptyGuid();
            GuidSecGroupBranchUsers  = ATGuid.EmptyGuid();
            GuidTemplateContainer = ATGuid.EmptyGuid();
            GuidResContainer = ATGuid.EmptyGuid();
            GuidResContainerVip = ATGuid.EmptyGuid();
            GuidRoleHolderCoworker = ATGuid.EmptyGuid();
            GuidRoleHolderCoworkerOwnBranch = ATGuid.EmptyGuid();
            GuidRoleHolderExternalPerson = ATGuid.EmptyGuid();
            GuidRoleHolderUnknownPerson = ATGuid.EmptyGuid();
        } // ClearSecurityGuids
        
        #endregion Methods

        #region Construction

        /// <summary>
        /// Create a new instance of a config group object. Config group is not stored in directory!
        /// </summary>
        /// <param name="a_iif">initialisation interface</param>
        /// <returns>the new config group object</returns>
        public static ATConfigGroup CreateInstance(IContainerConfigGroupSerialInit a_iif)
        {
            // The object exists only in memory. Nothing is written to the directory.
            ATConfigGroup obj = new ATConfigGroup(a_iif);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a config group object. Config group is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">object guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new config group object</returns>
        public static ATConfigGroup CreateInstance(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
        {
            ATConfigGroup obj = new ATConfigGroup(a_parentGuid, a_objectGuid, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a config group object. Config group is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">object guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new config group object</returns>
        public static ATConfigGroup CreateInstance(string a_parentGuid, string a_objectGuid, DateTime a_modifyTimeStamp)
        {
            // Both strings are parsed before the group is constructed.
            ATGuid guidParent = ATGuid.Parse(a_parentGuid);
            ATGuid guidObject = ATGuid.Parse(a_objectGuid);

            ATConfigGroup obj = new ATConfigGroup(guidParent, guidObject, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// container description constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_parentGuid">parent object's GUID, use ATGuid.EmptyGuid() if container has no parent</param>
        /// <param name="a_objectGuid">object's GUID</param>
        /// <param name="a_modifyTimeStamp">the last modification time</param>
        protected ATConfigGroup(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
            : base(a_parentGuid, a_objectGuid, "ATContainerServices.ConfigGroup", a_modifyTimeStamp)
        {
            // All lists start empty and are never null after this constructor. Name, Type and
            // every guid stay at their defaults.
            this.Functions = new List<string>();
            this.LicenceProductCodes = new List<int>();
            this.FunctionsIndividual = new List<string>();
            this.FunctionsAllowed = new List<string>();
            this.FunctionsDefaultGroup = new List<string>();
            // The default group is not resolved at construction. It stays null until a caller
            // assigns it.
            this.ConfigGroupDefault = null;
            this.UserCount = 0;
        } // ATConfigGroup

        /// <summary>
        /// config group initialisation object constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_iif">object initialisation interface</param>
        protected ATConfigGroup(IContainerConfigGroupSerialInit a_iif)
            : base(a_iif)
        {
            // The lists, default group and user count get the same start values as in the
            // descriptive constructor. They are not taken from the interface.
            this.Functions = new List<string>();
            this.LicenceProductCodes = new List<int>();
            this.FunctionsIndividual = new List<string>();
            this.FunctionsAllowed = new List<string>();
            this.FunctionsDefaultGroup = new List<string>();
            this.ConfigGroupDefault = null;
            this.UserCount = 0;

            // Each reference is copied individually. A property added to the class but not here
            // keeps its default.
            this.GuidSecGroupUsers = a_iif.GuidSecGroupUsers;
            this.GuidBranch        = a_iif.GuidBranch;
            this.GuidSecGroupBranchUsers = a_iif.GuidSecGroupBranchUsers;
            this.GuidTemplateContainer = a_iif.GuidTemplateContainer;
            this.GuidResContainer = a_iif.GuidResContainer;
            this.GuidResContainerVip = a_iif.GuidResContainerVip;
            this.GuidRoleHolderCoworker = a_iif.GuidRoleHolderCoworker;
            this.GuidRoleHolderCoworkerOwnBranch = a_iif.GuidRoleHolderCoworkerOwnBranch ;
            this.GuidRoleHolderExternalPerson = a_iif.GuidRoleHolderExternalPerson;
            this.GuidRoleHolderUnknownPerson = a_iif.GuidRoleHolderUnknownPerson;

            // Name and Type come only from the interface. The descriptive constructor never sets
            // them.
            this.Name = a_iif.Name;
            this.Type = a_iif.Type;

            this.GuidSms = a_iif.GuidSms;
            this.GuidFax = a_iif.GuidFax;
            this.GuidVoicemail = a_iif.GuidVoicemail;
            this.GuidAnnouncement = a_iif.GuidAnnouncement;
            this.GuidCollaboration = a_iif.GuidCollaboration;
            this.GuidPasswordComplexity = a_iif.GuidPasswordComplexity;
            this.GuidLanguage = a_iif.GuidLanguage;
            this.GuidMobileControl = a_iif.GuidMobileControl;
            this.GuidPresence = a_iif.GuidPresence;
            this.GuidContactList = a_iif.GuidContactList;
            this.GuidWorkstation = a_iif.GuidWorkstation;
            this.GuidTelephony = a_iif.GuidTelephony;
            this.GuidClient = a_iif.GuidClient;
            this.GuidInstantMessaging = a_iif.GuidInstantMessaging;
            this.GuidFederation = a_iif.GuidFederation;
        } // ATConfigGroup

        #endregion Construction
    } // class ATConfigGroup
}
