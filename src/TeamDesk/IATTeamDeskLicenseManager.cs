/*
 * TeamDesk license checks per user and counts of missing licenses per license kind, either
 * overall, for one user in a container, or for one container. It also counts locked users, offers
 * calls to re-evaluate or reload licenses, and raises an OnCheckLicense event.
 */
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Settings;
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.TeamDesk
{
   public interface IATTeamDeskLicenseManager
   {
      event EventHandler<ATTeamDeskOnCheckLicenseEventArgs> OnCheckLicense;

      bool HasValidLicense(ATGuid a_userGuid);

      bool HasValidTeamDeskLicense(ATGuid a_userGuid);

      /// <summary>
      /// Keys are TeamDeskUserLicenseInfoEnum values and values are counts.
      /// </summary>
      Dictionary<TeamDeskUserLicenseInfoEnum, int> GetMissingTeamDeskLicenseCount();

      Dictionary<TeamDeskUserLicenseInfoEnum, int> GetMissingTeamDeskLicenseCountOfUser(System.Guid a_userGuid, System.Guid a_containerGuid);

      Dictionary<TeamDeskUserLicenseInfoEnum, int> GetMissingTeamDeskLicenseCountOfContainer(System.Guid a_containerGuid);

      /// <summary>
      /// Erzwingt eine Auswertung der Lizenzsituation innerhalb des TeamDesk SrvExports
      /// </summary>
      void ForceCheckLicense();

      void ReloadLicense();

      int GetLockedUsersCount();

      int GetLockedUsersCountOfGroup(System.Guid a_groupGuid);
   }

   /// <summary>
   /// Each kind is one bit: Office 1, OfficePlus 2, Analytics 4. All is their union, 7, and None is
   /// 0.
   /// </summary>
   [Flags]
   public enum TeamDeskUserLicenseInfoEnum
   {
      None = 0,
      Office = 1,
      OfficePlus = 1 << 1,
      Analytics = 1 << 2,
      All = Office | OfficePlus | Analytics,
   }
}
