using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// Creates named mutexes that every process of the machine may open and take, whatever
    /// account it runs under.
    /// </summary>
    public static class ATCreatePublicMutex
    {
        /// <summary>
        /// Creates or opens the named mutex with full access for everyone.
        /// </summary>
        /// <param name="a_initiallyOwned">true to own the mutex when it is created here</param>
        /// <param name="a_name">the machine wide name of the mutex</param>
        public static Mutex Create(bool a_initiallyOwned, string a_name)
        {
            bool createdNew;
            try
            {
                MutexSecurity security = new MutexSecurity();
                security.AddAccessRule(new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow));
                return new Mutex(a_initiallyOwned, a_name, out createdNew, security);
            }
            catch (NotSupportedException)
            {
                // Platforms without access control on mutexes share named mutexes as they are.
                return new Mutex(a_initiallyOwned, a_name, out createdNew);
            }
        }
    }
}
