using System.Collections.Generic;

namespace CALBEREL.Atlas.License
{
   /// <summary>
   /// Speichert den Status der Kontingente und aktuell verbrauchten Lizenzen.
   /// </summary>
   public interface IATLicenseContingentInfo
   {
      /// <summary>
      /// Speichert die Lizenzkontingente sowie aktuell verbrauchte Lizenzen je Niederlassung.
      /// <br/>
      /// Aufbau: BranchId, ProductCode, ConsumationInfo
      /// </summary>
      Dictionary<ATGuid, Dictionary<int, ATLicenseContingentInfoEntry>> Info { get; }

      /// <summary>
      /// Liefert den Status des Kontingents aller Niederlassungen.
      /// <br/>
      /// BranchId, Verbrauchsstatus
      /// </summary>
      Dictionary<ATGuid, ATLicenseContingentInfoProductState> GetBranchProductStates();

      /// <summary>
      /// Liefert die Anzahl der verwendeten Lizenzen pro Produkt über alle Niederlassungen hinweg.
      /// <br/>
      /// ProductCode, Anzahl verwendeter Lizenzen
      /// </summary>
      /// <returns></returns>
      Dictionary<int, int> GetProductContingentCountFromAllBranches();

      /// <summary>
      /// Liefert die Lizenzen, die im Lizenzpaket aufgeführt sind.
      ///
      /// <br/>
      /// "Sollzustand" der Lizenzinformationen.
      /// </summary>
      Dictionary<int, int> ValidProductCountFromLicensePackage { get; }
   }
}
