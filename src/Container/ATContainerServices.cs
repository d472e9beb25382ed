/*
 * Gathers, as compile-time string constants, the directory object class names, object type tags
 * and attribute names for each kind of container the program handles. Team is a static class, and
 * every other nested holder has a private constructor, so none of them can be instantiated. Each
 * one only groups constants under a readable path such as ATContainerServices.Branch.ClassName.
 * ClassName values name directory schema classes and ObjectType values are dotted type tags. The
 * PropertyName constants of Branch and ConfigGroup are attribute names prefixed with their class
 * name and an underscore.
 */
using System.DirectoryServices;


namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// The private constructor keeps this outer class from being instantiated, so it serves only as
    /// a scope that groups the nested constant holders.
    /// </summary>
    public class ATContainerServices
    {
        private ATContainerServices() { }
        /// <summary>
        /// Its ClassName is the standard Active Directory object class of a domain's root object,
        /// unlike the product-specific class names used by most holders below.
        /// </summary>
        public class OrganizationRoot
        {
            public const string ClassName = "domainDNS";
            public const string ObjectType = "ATContainerServices.OrganizationRoot";
            private OrganizationRoot() { }
        }
        public class ConfigurationRoot
        {
            public const string ClassName = "calberelAtlasContainerConfigurationRoot";
            public const string ObjectType = "ATContainerServices.ConfigurationRoot";
            private ConfigurationRoot() { }
        }
        /// <summary>
        /// This is the only holder without a ClassName; it defines just an ObjectType tag.
        /// </summary>
        public class DisplayRoot
        {
            public const string ObjectType = "ATContainerServices.DisplayRoot";
            private DisplayRoot() { }
        }
        /// <summary>
        /// builtinDomain is the standard Active Directory class of a domain's Builtin container.
        /// </summary>
        public class Builtin
        {
            public const string ClassName = "builtinDomain";
            public const string ObjectType = "ATContainerServices.Builtin";
            private Builtin() { }
        }
        /// <summary>
        /// The ObjectType tag here ends in the directory class name rather than in the holder name
        /// License, so unlike most tags in this file it cannot be derived from the holder's name.
        /// </summary>
        public class License
        {
            public const string ClassName = "calberelAtlasLicenses";
            public const string ObjectType = "ATContainerServices.calberelAtlasLicenses";
            private License() { }
        }
        public class Log
        {
            public const string ClassName = "calberelAtlasContainerLog";
            public const string ObjectType = "ATContainerServices.Log";
            private Log() { }
        }
        /// <summary>
        /// Likewise this ObjectType tag ends in Template, not in the holder name TemplateContainer.
        /// </summary>
        public class TemplateContainer
        {
            public const string ClassName = "calberelAtlasContainerTemplate";
            public const string ObjectType = "ATContainerServices.Template";
            private TemplateContainer() { }
        }
        public class Role
        {
            public const string ClassName = "calberelAtlasContainerRole";
            public const string ObjectType = "ATContainerServices.Role";
            private Role() { }
        }
        public class Admin
        {
            public const string ClassName = "calberelAtlasContainerAdmin";
            public const string ObjectType = "ATContainerServices.Admin";
            private Admin() { }
        }
        /// <summary>
        /// Besides class and type, lists the attribute names stored on a branch object. These are
        /// GUID links to its security groups, default config group, template container and
        /// workstation, plus its name and license data.
        /// </summary>
        public class Branch
        {
            public const string ClassName = "calberelAtlasContainerBranch";
            public const string ObjectType = "ATContainerServices.Branch";
            /// <summary>
            /// GUID-valued attribute names follow the form ClassName + "_guid" + target, e.g.
            /// "calberelAtlasContainerBranch" gives
            /// "calberelAtlasContainerBranch_guidSecGroupAdmins". If a constant is renamed, its
            /// value must still match the attribute it names.
            /// </summary>
            public const string PropertyNameGuidSecGroupAdmins = "calberelAtlasContainerBranch_guidSecGroupAdmins";
            public const string PropertyNameGuidSecGroupUsers = "calberelAtlasContainerBranch_guidSecGroupUsers";
            public const string PropertyNameGuidSecGroupAssistants = "calberelAtlasContainerBranch_guidSecGroupAssistants";
            public const string PropertyNameGuidConfigGroupDefault = "calberelAtlasContainerBranch_guidConfigGroupDefault";
            public const string PropertyNameGuidTemplateContainer = "calberelAtlasContainerBranch_guidTemplateContainer";
            /// <summary>
            /// The constant name repeats Guid, but its value keeps the usual form ending in
            /// _guidWorkstation, the same suffix as ConfigGroup.PropertyNameGuidWorkstation under a
            /// different prefix.
            /// </summary>
            public const string PropertyNameGuidGuidWorkstation = "calberelAtlasContainerBranch_guidWorkstation";
            public const string PropertyNameName = "calberelAtlasContainerBranch_name";
            /// <summary>
            /// The license attributes pair each of four counters (Fax, Voicemail, Foundation,
            /// Feature) with a matching Assigned counter below, next to this timestamp.
            /// </summary>
            public const string PropertyNameLicenseTimestamp = "calberelAtlasContainerBranch_licenseTimestamp";
            public const string PropertyNameLicenseCountFax = "calberelAtlasContainerBranch_licenseCountFax";
            public const string PropertyNameLicenseCountVoicemail = "calberelAtlasContainerBranch_licenseCountVoicemail";
            public const string PropertyNameLicenseCountFoundation = "calberelAtlasContainerBranch_licenseCountFoundation";
            public const string PropertyNameLicenseCountFeature = "calberelAtlasContainerBranch_licenseCountFeature";
            public const string PropertyNameLicenseCountFaxAssigned = "calberelAtlasContainerBranch_licenseCountFaxAssigned";
            public const string PropertyNameLicenseCountVoicemailAssigned = "calberelAtlasContainerBranch_licenseCountVoicemailAssigned";
            public const string PropertyNameLicenseCountFoundationAssigned = "calberelAtlasContainerBranch_licenseCountFoundationAssigned";
            public const string PropertyNameLicenseCountFeatureAssigned = "calberelAtlasContainerBranch_licenseCountFeatureAssigned";

            private Branch() { }
        }
        /// <summary>
        /// Holds the attribute names of a config group. These are links back to its branch, to
        /// security groups on config-group and branch level, and to roles, role holders and
        /// resource containers. There is also one GUID link per setting area such as SMS, fax,
        /// telephony or federation.
        /// </summary>
        public class ConfigGroup
        {
            public const string ClassName = "calberelAtlasContainerConfigGroup";
            public const string ObjectType = "ATContainerServices.ConfigGroup";
            public const string PropertyNameGuidBranch = "calberelAtlasContainerConfigGroup_guidBranch";
            public const string PropertyNameGuidSecGroupUsers = "calberelAtlasContainerConfigGroup_guidSecGroupUsers";
            public const string PropertyNameGuidSecGroupAssistants = "calberelAtlasContainerConfigGroup_guidSecGroupAssistants";
            public const string PropertyNameGuidSecGroupBranchUsers = "calberelAtlasContainerConfigGroup_guidSecGroupBranchUsers";
            public const string PropertyNameGuidSecGroupBranchAssistants = "calberelAtlasContainerConfigGroup_guidSecGroupBranchAssistants";
            public const string PropertyNameGuidTemplateContainer = "calberelAtlasContainerConfigGroup_guidTemplateContainer";
            public const string PropertyNameGuidRoleAssistant = "calberelAtlasContainerConfigGroup_guidRoleAssistant";
            public const string PropertyNameGuidRoleTeamMember = "calberelAtlasContainerConfigGroup_guidRoleTeamMember";
            public const string PropertyNameGuidResContainer = "calberelAtlasContainerConfigGroup_guidResContainer";
            public const string PropertyNameGuidResContainerVip = "calberelAtlasContainerConfigGroup_guidResContainerVip";
            public const string PropertyNameGuidRoleHolderUnknownPerson = "calberelAtlasContainerConfigGroup_guidRoleHolderUnknownPerson";
            public const string PropertyNameGuidRoleHolderExternalPerson = "calberelAtlasContainerConfigGroup_guidRoleHolderExternalPerson";
            public const string PropertyNameGuidRoleHolderAssistant = "calberelAtlasContainerConfigGroup_guidRoleHolderAssistant";
            public const string PropertyNameGuidRoleHolderCoworker = "calberelAtlasContainerConfigGroup_guidRoleHolderCoworker";
            public const string PropertyNameGuidRoleHolderCoworkerOwnBranch = "calberelAtlasContainerConfigGroup_guidRoleHolderCoworkerOwnBranch";
            /// <summary>
            /// These two names, type and name, are the only ones in this holder without "_guid"
            /// after the prefix, so they name plain-valued attributes rather than links.
            /// </summary>
            public const string PropertyNameType = "calberelAtlasContainerConfigGroup_type";
            public const string PropertyNameName = "calberelAtlasContainerConfigGroup_name";
            public const string PropertyNameGuidSms = "calberelAtlasContainerConfigGroup_guidSMS";
            public const string PropertyNameGuidFax = "calberelAtlasContainerConfigGroup_guidFax";
            public const string PropertyNameGuidVoicemail = "calberelAtlasContainerConfigGroup_guidVoicemail";
            public const string PropertyNameGuidAnnouncement = "calberelAtlasContainerConfigGroup_guidAnnouncement";
            public const string PropertyNameGuidCollaboration = "calberelAtlasContainerConfigGroup_guidCollaboration";
            public const string PropertyNameGuidPasswordComplexity = "calberelAtlasContainerConfigGroup_guidPasswordComplexity";
            public const string PropertyNameGuidLanguage = "calberelAtlasContainerConfigGroup_guidLanguage";
            public const string PropertyNameGuidMobileControl = "calberelAtlasContainerConfigGroup_guidMobileControl";
            public const string PropertyNameGuidPresence = "calberelAtlasContainerConfigGroup_guidPresence";
            public const string PropertyNameGuidContactList = "calberelAtlasContainerConfigGroup_guidContactList";
            public const string PropertyNameGuidWorkstation = "calberelAtlasContainerConfigGroup_guidWorkstation";
            public const string PropertyNameGuidTelephony = "calberelAtlasContainerConfigGroup_guidTelephony";
            public const string PropertyNameGuidClient = "calberelAtlasContainerConfigGroup_guidClient";
            public const string PropertyNameGuidInstantMessaging = "calberelAtlasContainerConfigGroup_guidInstantMessaging";
            public const string PropertyNameGuidFederation = "calberelAtlasContainerConfigGroup_guidFederation";
            /// <summary>
            /// Unlike every other constant in this holder, these two carry no class prefix and hold
            /// attribute values, not attribute names; TypeDefault is "default".
            /// </summary>
            public const string TypeUnknown = "";
            public const string TypeDefault = "default";
            private ConfigGroup() { }
        }
        /// <summary>
        /// Defines class and type constants only, with no attribute names.
        /// </summary>
        public class ConfigGroupTemplates
        {
           public const string ClassName = "calberelAtlasContainerConfigGroupTemplates";
           public const string ObjectType = "ATContainerServices.ConfigGroupTemplates";
           private ConfigGroupTemplates() { }
        }
        /// <summary>
        /// container is the standard generic Active Directory container class; the nested Users
        /// holder adds only a type tag, reached as ATContainerServices.Container.Users.ObjectType.
        /// </summary>
        public class Container
        {
            public const string ClassName = "container";
            private Container() { }
            public class Users
            {
                public const string ObjectType = "ATContainerServices.Container.Users";
                private Users() { }
            }
        }
        /// <summary>
        /// organizationalUnit is the standard Active Directory class for an organizational unit.
        /// </summary>
        public class OrganizationalUnit
        {
            public const string ClassName = "organizationalUnit";
            public const string ObjectType = "ATContainerServices.OrganizationalUnit";
            private OrganizationalUnit() { }
        }
        /// <summary>
        /// Declared static instead of using a private constructor; the effect is the same, since it
        /// can hold only static members and is never instantiated.
        /// </summary>
        public static class Team
        {
            public const string ClassName = "calberelAtlasContainerTeam";
            public const string ObjectType = "ATContainerServices.Team";
        }
    }
}
