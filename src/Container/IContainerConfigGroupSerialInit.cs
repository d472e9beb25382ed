/*
 * Read-only view of a config group container, with its name and type plus guids that link it to
 * other directory objects.
 */
namespace CALBEREL.Atlas.Container
{
    public interface IContainerConfigGroupSerialInit : IContainerBaseSerialInit
    {
        string Name { get; }
        string Type  { get; }


        ATGuid GuidSecGroupUsers { get; }

        /// <summary>
        /// Links the group to a branch. IContainerBranchSerialInit has GuidConfigGroupDefault for
        /// the other direction.
        /// </summary>
        ATGuid GuidBranch { get; }

        ATGuid GuidSecGroupBranchUsers { get; }

        ATGuid GuidTemplateContainer { get; }
        ATGuid GuidResContainer { get; }
        ATGuid GuidResContainerVip { get; }

        /// <summary>
        /// Four role holder guids: coworker, coworker in the own branch, external person and
        /// unknown person.
        /// </summary>
        ATGuid GuidRoleHolderCoworker { get; }
        ATGuid GuidRoleHolderCoworkerOwnBranch { get; }
        ATGuid GuidRoleHolderExternalPerson { get; }
        ATGuid GuidRoleHolderUnknownPerson { get; }

        /// <summary>
        /// One guid per feature setting, from SMS through federation, each pointing at a separate
        /// object.
        /// </summary>
        ATGuid GuidSms { get; }
        ATGuid GuidFax { get; }
        ATGuid GuidVoicemail { get; }
        ATGuid GuidAnnouncement { get; }
        ATGuid GuidCollaboration { get; }
        ATGuid GuidPasswordComplexity { get; }
        ATGuid GuidLanguage { get; }
        ATGuid GuidMobileControl { get; }
        ATGuid GuidPresence { get; }
        ATGuid GuidContactList { get; }
        ATGuid GuidWorkstation { get; }
        ATGuid GuidTelephony { get; }
        ATGuid GuidClient { get; }
        ATGuid GuidInstantMessaging { get; }
        ATGuid GuidFederation { get; }
    }
}
