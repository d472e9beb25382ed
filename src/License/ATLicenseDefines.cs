/*
 * License constants: version value 10, and the table and column names for license validity
 * information.
 */
namespace CALBEREL.Atlas.License
{
    public static class ATLicenseDefines
    {
        public static class LicenseVersions
        {
            public const int LicenseVersion10 = 10;
        }

        /// <summary>
        /// Names of the validity table and its four columns, for reading results by name.
        /// </summary>
        public static class GetLicensesValidInformationColumnNames
        {
            public const string TableName = "LicenceValidationInformation";
            public const string Validity = "Validity";
            public const string ValidDate = "ValidDate";
            public const string Description = "Description";
            public const string LicenseProducts = "LicenseProducts";
        }
    }
}
