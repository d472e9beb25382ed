/*
 * Holds a serializable product identity of code, edition, version and bundle. Each field is set
 * once in the constructor and is only readable afterwards.
 */
namespace CALBEREL.Atlas.License
{
    using System;

    [Serializable]
    public class ATLicenseProductInfo
    {
        private int m_productcode;
        private int m_edition;
        private int m_version;

        public int Code
        {
            get { return m_productcode; }
        }

        public int Edition
        {
            get { return m_edition; }
        }

        public int Version
        {
            get { return m_version; }
        }

        private int m_bundle;

        public int Bundle
        {
            get { return m_bundle; }
        }

        /// <summary>
        /// Chains to the four-argument constructor with bundle -1, so Bundle reports -1 whenever no
        /// bundle is given.
        /// </summary>
        public ATLicenseProductInfo(int a_productcode, int a_edition, int a_version)
            : this(a_productcode, a_edition, a_version, -1)
        {
        }

        public ATLicenseProductInfo(int a_productcode, int a_edition, int a_version, int a_bundle)
        {
            m_productcode = a_productcode;
            m_edition = a_edition;
            m_version = a_version;
            m_bundle = a_bundle;
        }
    }
}
