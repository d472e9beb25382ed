/*
 * Maps security identifier strings to generated GUID strings, and GUIDs back to account names,
 * shared process-wide through the single Instance. GetOwnerGuid lowercases the identifier and
 * returns the GUID stored for it, or creates and stores a new one and caches the name that ATSID
 * resolves at that point. GetNameByGuid reads the name cache. On a miss it scans the identifier
 * map for the GUID and resolves the name again. Both maps are concurrent dictionaries that only
 * grow.
 */
using System.Collections.Concurrent;
using CALBEREL.Atlas.Runtime.InteropServices;

namespace CALBEREL.Atlas.License
{
    public class ATLicenseIdentityService
    {
        public static readonly ATLicenseIdentityService Instance = new ATLicenseIdentityService();

        private readonly ConcurrentDictionary<string, string> m_sidToGuidDictionary = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string> m_guidToNameDictionary = new ConcurrentDictionary<string, string>();

        private ATLicenseIdentityService()
        {
        }

        /// <summary>
        /// Identifiers that differ only in case share one GUID. A null identifier throws in
        /// ToLower.
        /// </summary>
        public string GetOwnerGuid(string a_sid)
        {
            string KEY = NormalizeKey(a_sid);

            string guid;
            if (!m_sidToGuidDictionary.TryGetValue(KEY, out guid))
            {
                guid = ATGuid.NewGuid().ToString();
                m_sidToGuidDictionary.TryAdd(KEY, guid);
                ATSID SID = ATSID.Create(KEY);
                if (SID != null)
                {
                    m_guidToNameDictionary.TryAdd(guid, SID.Name);
                }
            }

            return guid;
        }

        public string GetNameByGuid(string a_guid)
        {
            string name = string.Empty;

            // A failed TryGetValue sets name to null, so the method returns null rather than empty
            // when no identifier or name is found.
            if (!m_guidToNameDictionary.TryGetValue(a_guid, out name))
            {
                string sid = string.Empty;

                foreach (var pair in m_sidToGuidDictionary)
                {
                    if(pair.Value == a_guid)
                    {
                        sid = pair.Key;
                        break;
                    }
                }

                if (!string.IsNullOrEmpty(sid))
                {
                    ATSID SID = ATSID.Create(sid);
                    if (SID != null)
                    {
                        name = SID.Name;
                        m_guidToNameDictionary.TryAdd(a_guid, name);
                    }
                }
            }

            return name;
        }

        string ValueFactory(string a_sid)
        {
            return ATGuid.NewGuid().ToString();
        }

        private string NormalizeKey(string a_key)
        {
            string result = a_key.ToLower();
            return result;
        }
    }
}
