/*
 * An immutable description of a log category: its name, description, product and server-function
 * membership, and the ATLogHandlerInfo it was built from, all fixed in the constructor. Its hash
 * code comes from that handler info's Key, so instances sharing a key hash alike.
 */
namespace CALBEREL.Atlas.Log
{
    using System;
    using System.Security.Permissions;

    /// <summary>
    /// Liste aller LogCategories
    /// </summary>
    [Serializable]
    public class ATLogCategoryInfo
    {
        /// <summary>
        /// m_logInfo
        /// </summary>
        protected ATLogHandlerInfo m_logInfo;

        private string m_categoryName;

        private string m_categoryDescription;

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return m_categoryName; }
        }

        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Description
        {
            get { return m_categoryDescription; }
        }

        public override int GetHashCode()
        {
            // Requires a non-null handler info; constructing with a null a_logInfo makes this
            // throw.
            return m_logInfo.Key.GetHashCode();
        }

        public ATLogHandlerInfo GetLogHandlerInfo()
        {
            return m_logInfo;
        }

        public ATProductCALBEREL ProductMembership { get; private set; }
        public ATServerFunctions ServerFunctionsMembership
        {
            get; private set;
        }

        public ATLogCategoryInfo(string a_name, string a_description, ATProductCALBEREL productMembership, ATServerFunctions serverFunctionsMembership, ATLogHandlerInfo a_logInfo)
        {
            m_logInfo = a_logInfo;
            m_categoryName = a_name;
            m_categoryDescription = a_description;
            ProductMembership = productMembership;
            ServerFunctionsMembership = serverFunctionsMembership;
        }
    }
}
