/*
 * Holds an object-class name list and a hashtable of member infos for one directory class; the
 * constructor stores both references as given, without copying or null checks.
 */
using System.Collections.Specialized;

namespace CALBEREL.Atlas.Directory
{
    /// <summary>
    /// Summary description for ATDirectoryClassInfo.
    /// </summary>
    internal class ATDirectoryClassInfo
    {
        public StringCollection ObjectClass { get { return m_objectClass; } }
        public System.Collections.Hashtable MemberInfos { get { return m_memberInfos; } }

        public ATDirectoryClassInfo(StringCollection a_objectClass, System.Collections.Hashtable a_memberInfos)
        {
            m_objectClass = a_objectClass;
            m_memberInfos = a_memberInfos;
        }

        private StringCollection m_objectClass;
        private System.Collections.Hashtable m_memberInfos;
    }
}
