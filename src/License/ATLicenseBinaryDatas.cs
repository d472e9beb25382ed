/*
 * Holds a license file's name, timestamp and raw bytes together as one serializable record. The
 * name setter keeps only the part after the last backslash, so a stored name never carries a
 * directory.
 */
namespace CALBEREL.Atlas.License
{
    using System;

    [Serializable]
    public class ATLicenseBinaryDatas
    {
        /// <summary>
        /// Starts as an empty array, so an instance made by the parameterless constructor returns a
        /// non-null Datas.
        /// </summary>
        private byte[] m_datas = new byte[0];

        private string m_fileName = "";

        DateTime m_fileDate = DateTime.MinValue;

        public ATLicenseBinaryDatas(string a_fileName, DateTime a_fileDate, byte[] a_datas)
        {
            FileName = a_fileName;
            m_datas = a_datas;
            m_fileDate = a_fileDate;
        }

        public ATLicenseBinaryDatas()
        {
        }

        public DateTime FileDate
        {
            get
            {
                return m_fileDate;
            }

            set
            {
                m_fileDate = value;
            }
        }

        public string FileName
        {
            get
            {
                return m_fileName;
            }

            set
            {
                // Splits on backslash only: "C:\lic\a.lic" is stored as "a.lic", but a path with
                // forward slashes is kept whole. A null value throws here.
                string[] x = value.Split('\\');
                if (x.Length > 0)
                {
                    m_fileName = x[x.Length - 1];
                }
            }
        }

        public byte[] Datas
        {
            get
            {
                return m_datas;
            }

            set
            {
                m_datas = value;
            }
        }
    }
}
