using System.Collections;
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Registry;
using System.Data;

namespace CALBEREL.Atlas.License
{
    /// <summary>
    /// Typ der Lizenz.
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// Vollversion Lizenz.
        /// </summary>
        License,

        /// <summary>
        /// Update.
        /// </summary>
        Update,

        /// <summary>
        /// Demolizenz.
        /// </summary>
        Demo,
    }

    /// <summary>
    /// Summary description for IATLicenseConfiguration.
    /// </summary>
    public interface IATLicenseConfiguration2
    {
        /// <summary>
        /// Untyped list of licence information, one entry per product.
        /// </summary>
        ArrayList GetProductLicensesInfoList();

        /// <summary>
        /// Ermittelt eine Liste von <see cref="ATLicenseInfoUserLicenseGroup"/>
        /// </summary>
        /// <param name="productId">Produkt Id</param>
        /// <param name="licenseOwner">Der Besitzer der Lizenzen; z.B. (HardwareID, ServerID, SessionGuid etc.)></param>
        /// <returns>Liste von <see cref="ATLicenseInfoUserLicenseGroup"/></returns>
        ArrayList GetLeasedUserLicenses(ATGuid productId, string licenseOwner);

        /// <summary>
        /// Ermittelt eine Liste von <see cref="ATLicenseInfoTapiLineLicenseGroup"/>
        /// </summary>
        /// <param name="productId">Produkt Id</param>
        /// <param name="licenseOwner">Der Besitzer der Lizenzen; z.B. (HardwareID, ServerID, SessionGuid etc.)></param>
        /// <returns>Liste von <see cref="ATLicenseInfoTapiLineLicenseGroup"/></returns>
        ArrayList GetLeasedTapiLineLicenses(ATGuid productId, string licenseOwner);

        /// <summary>
        /// Liste der Lizenzen inkl. Optionale Produkten
        /// </summary>
        /// <returns></returns>
        ArrayList GetUserLicenseProductInfos();

        /// <summary>
        /// Liste der TapiLine produkte
        /// </summary>
        /// <returns></returns>
        ArrayList GetTapiLineLicenseProductInfos();


        /// <summary>
        /// Prüft, ob das angegebene Lizenzpaket gültig ist.
        /// </summary>
        /// <param name="fileBytes">Lizenzpaket.</param>
        /// <param name="filename">Dateiname des Lizenzpakets.</param>
        /// <returns>Ermittelte Lizenznummer.</returns>
        string CheckLicensePackage(byte[] fileBytes, string filename);

        /// <summary>
        /// Entfernt das Lizenzpaket.
        /// </summary>
        void RemoveLicensePackage();

        /// <summary>
        /// Fügt ein Lizenzpaket ein.
        /// </summary>
        /// <param name="fileName">Dateiname des Lizenzpakets.</param>
        /// <param name="licenseFileContent">Inhalt des Lizenzpakets.</param>
        void AddLicensePackage(string fileName, string licenseFileContent);

        /// <summary>
        /// Liefert das aktuell installierte Lizenzpaket.
        /// 10.1: Für die CbyX kann, falls vorhanden, ein dediziertes Lizenzpaket ermittelt werden
        /// 10.2: Für die CALBEREL Cloud kann, falls vorhanden, ein dediziertes Lizenzpaket ermittelt werden
        /// 10.2: Für Atlas on Premise soll nur noch das allgemeine Lizenzpaket ermittelt werden
        /// </summary>
        ATLicensePackage GetInstalledLicensePackage();

        /// <summary>
        /// Liefert das aktuell installierte Lizenzpaket.
        /// </summary>
        ATLicensePackageCbyX GetInstalledLicensePackageCbyX();

        /// <summary>
		/// Liefert den aktuellen Lizenzpfad.
		/// </summary>
		string GetCurrentLicenseFilePath();

        /// <summary>
        /// Liefert die Lizenzinformationen zu einem Produkt.
        /// </summary>
        /// <param name="productCode"></param>
        /// <param name="edition"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        ATProductLicenseInfo GetProductInfo(int productCode, int edition, int version);

		/// <summary>
		/// Hardware id of this machine, as used for licence ownership.
		/// </summary>
		string GetHardwareId();

        /// <summary>
        /// Validity information of the licences as a DataSet.
        /// </summary>
        DataSet GetLicensesValidInformation();

        /// <summary>
        /// Software assurance information of the installed package.
        /// </summary>
        ATSoftwareAssuranceInfo GetSoftwareAssuranceDate();
        /// <summary>
        /// General information about the installed licence package.
        /// </summary>
        ATLicensePackageInfo GetLicensePackageInformations();

        /// <summary>
        /// Kind of the installed package; see LicensePackageKind.
        /// </summary>
        LicensePackageKind GetLicensePackageKind();

        /// <summary>
        /// Product code mapped to the number of valid licences for it.
        /// </summary>
        Dictionary<int, int> GetValidProductCodeToCount();

        /// <summary>
        /// Ids of configuration groups whose licence state has errors.
        /// </summary>
        List<ATGuid> GetConfigGroupIdsWithLicenseErrors();

        /// <summary>
        /// Licence information for every product, typed.
        /// </summary>
        List<ATProductLicenseInfo> GetAllProductLicenseInfos();
    }
}
