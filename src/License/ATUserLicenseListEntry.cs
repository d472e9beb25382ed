/*
 * Describes one user license entry: the single license id, owner, owner department, product and
 * expiry. Every field except the expiry is readonly and set only in the constructors; the expiry
 * is writable so deserialization can adjust its kind.
 */
using System;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.License
{
    [Serializable]
    public class ATUserLicenseListEntry
    {
        readonly string m_licenseOwner;
        readonly string m_licenseOwnerDepartment;
        readonly string m_product;
        readonly ATGuid m_singleLicenseGuid;
        DateTime m_validUntil;

        public string LicenseOwner
        {
            get { return m_licenseOwner; }
        }

        public string LicenseOwnerDepartment
        {
            get { return m_licenseOwnerDepartment; }
        }

        public string Product
        {
            get { return m_product; }
        }

        public ATGuid SingleLicenseGuid
        {
            get { return m_singleLicenseGuid; }
        }

        public DateTime ValidUntil
        {
            get { return m_validUntil; }
        }

        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            // SpecifyKind only relabels the value as UTC without converting it, so the
            // deserialized time keeps its clock value.
            m_validUntil = DateTime.SpecifyKind(m_validUntil, DateTimeKind.Utc);
        }

        public ATUserLicenseListEntry(ATGuid a_singleLicenseGuid, string a_licenseOwner, string a_product, DateTime a_validUntil)
        {
            this.m_singleLicenseGuid = a_singleLicenseGuid;
            this.m_licenseOwner = a_licenseOwner;
            // The shorter constructor leaves the department as an empty string rather than null.
            this.m_licenseOwnerDepartment = string.Empty;
            this.m_product = a_product;
            this.m_validUntil = a_validUntil;
        }

        public ATUserLicenseListEntry(ATGuid a_singleLicenseGuid, string a_licenseOwner, string a_licenseOwnerDepartment, string a_product, DateTime a_validUntil)
            : this(a_singleLicenseGuid, a_licenseOwner, a_product, a_validUntil)
        {
            // Runs after the chained constructor has set the empty department, and overwrites it.
            this.m_licenseOwnerDepartment = a_licenseOwnerDepartment;
        }
    }
}
