/*
 * Extends a license request with a size limit for requesting several licenses. It is built either
 * empty or by copying product code, edition, version, UsedBy and ValidTo from an existing request.
 */
namespace CALBEREL.Atlas.License
{
    using System;

    [Serializable]
    public class ATLicenseRequestMultipleLicenses : ATLicenseRequest
    {
        /// <summary>
        /// A limit of 0 means unlimited: HasSizeLimit is false for 0 and true for any other value,
        /// including negatives.
        /// </summary>
        const int NoSizeLimit = 0;

        public int SizeLimit { get; set; }

        public ATLicenseRequestMultipleLicenses()
        {
            SizeLimit = NoSizeLimit;
        }

        public ATLicenseRequestMultipleLicenses(ATLicenseRequest a_request)
            : this(a_request, NoSizeLimit)
        {
        }

        public ATLicenseRequestMultipleLicenses(ATLicenseRequest a_request, int a_sizeLimit)
        {
            ProductCode = a_request.ProductCode;
            Edition = a_request.Edition;
            Version = a_request.Version;
            UsedBy = a_request.UsedBy;
            ValidTo = a_request.ValidTo;
            SizeLimit = a_sizeLimit;
        }

        public bool HasSizeLimit
        {
            get { return SizeLimit != NoSizeLimit; }
        }
    }
}
