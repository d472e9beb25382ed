/*
 * Read-only view of a branch container: its name, license data, and the guids of its security
 * groups, default config group, template container and workstation.
 */
namespace CALBEREL.Atlas.Container
{
    public interface IContainerBranchSerialInit : IContainerBaseSerialInit
    {
        string Name { get; }

        string LicenseTimestamp { get; }
        /// <summary>
        /// License counts come in pairs of a total and an Assigned value, for fax, voicemail,
        /// foundation and feature.
        /// </summary>
        int LicenseCountFax { get; }
        int LicenseCountFaxAssigned { get; }
        int LicenseCountVoicemail { get; }
        int LicenseCountVoicemailAssigned { get; }
        int LicenseCountFoundation { get; }
        int LicenseCountFoundationAssigned { get; }
        int LicenseCountFeature { get; }
        int LicenseCountFeatureAssigned { get; }

        ATGuid GuidSecGroupUsers { get; }
        ATGuid GuidSecGroupAdmins { get; }
        ATGuid GuidConfigGroupDefault { get; }
        ATGuid GuidTemplateContainer { get; }
        ATGuid GuidWorkstation { get; }
    }
}
