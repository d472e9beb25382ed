/*
 * Holds the contents of a license file: identification and contact strings, German and English
 * info and warning texts, customer address fields and a list of product license elements. The
 * constructor turns null arguments into empty strings or an empty list and sets every other text
 * field to empty, so no string property starts as null. Each of the four query methods returns a
 * new ArrayList, either with all elements or with those whose GetLicenseType matches. Callers can
 * therefore change a result without altering the package's own list.
 */
namespace CALBEREL.Atlas.License
{
    using System;
    using System.Collections;

    /// <summary>
    /// Represents license file. 
    /// <see cref="ATLicensePackage.ProductLicenseElements" />
    /// </summary>
    [Serializable]
    public class ATLicensePackage
    {
        /// <summary>
        /// Every element must implement IATLicense. The loops below cast each one and throw
        /// InvalidCastException otherwise.
        /// </summary>
        private readonly ArrayList m_productLicenseElements = new ArrayList();

        public string LicenseNumber { get; set; }

        public string ComputerIdentifier { get; set; }

        public string SystemId { get; set; }

        public string Email { get; set; }

        public string InfoTextDE { get; set; }

        public string InfoTextEN { get; set; }

        public string WarningTextDE { get; set; }

        public string WarningTextEN { get; set; }

        public string CustomerDataName { get; set; }

        public string CustomerDataStreetAndHouseNo { get; set; }

        public string CustomerDataZIPCode { get; set; }

        public string CustomerDataCity { get; set; }

        public string CustomerDataCountry { get; set; }

        #region Constructors

        public ATLicensePackage(string a_licenseNumber, string a_computerIdentifier,
                                string a_systemId, string a_email,
                                ArrayList a_productLicenseElements)
        {
            LicenseNumber = a_licenseNumber ?? string.Empty;
            ComputerIdentifier = a_computerIdentifier ?? string.Empty;
            SystemId = a_systemId ?? string.Empty;
            Email = a_email ?? string.Empty;
            // Keeps the caller's list itself, not a copy, so later changes the caller makes to it
            // show in the package.
            m_productLicenseElements = a_productLicenseElements ?? new ArrayList();

            InfoTextDE = string.Empty;
            InfoTextEN = string.Empty;
            WarningTextDE = string.Empty;
            WarningTextEN = string.Empty;

            CustomerDataCity = string.Empty;
            CustomerDataCountry = string.Empty;
            CustomerDataName = string.Empty;
            CustomerDataStreetAndHouseNo = string.Empty;
            CustomerDataZIPCode = string.Empty;
        }
        #endregion

        #region Methods

        public ArrayList GetProductLicenseElements(LicenseType a_type)
        {
            ArrayList result = new ArrayList();
            foreach (IATLicense element in m_productLicenseElements)
            {
                if (element.GetLicenseType() == a_type)
                {
                    result.Add(element);
                }
            }
            return result;
        }

        public ArrayList GetAllProductLicenseElements()
        {
            ArrayList result = new ArrayList();
            foreach (IATLicense element in m_productLicenseElements)
            {
                result.Add(element);
            }
            return result;
        }

        /// <summary>
        /// Selects elements by license type the same way as GetProductLicenseElements, keeping list
        /// order.
        /// </summary>
        public ArrayList GetLicenses(LicenseType a_type)
        {
            ArrayList result = new ArrayList();
            foreach (IATLicense element in m_productLicenseElements)
            {
                if (element.GetLicenseType() == a_type)
                {
                    result.Add(element);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a shallow copy: the list is new, but the elements are shared with the package.
        /// </summary>
        public ArrayList GetAllLicenses()
        {
            ArrayList results = new ArrayList();
            foreach (IATLicense element in m_productLicenseElements)
            {
                results.Add(element);
            }
            return results;
        }
        #endregion
    }
}
