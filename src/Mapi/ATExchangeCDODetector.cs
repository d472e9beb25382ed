using System;
using System.Linq;
using Microsoft.Win32;
using System.Security.Permissions;


namespace CALBEREL.Atlas.Mapi
{
    /// <summary>
    /// This class provides services for the detection of the Exchange CDO mapi object from the microsoft Outlook client.
    /// </summary>
    public class ATExchangeCDODetector
    {
        /// <summary>
        /// Detect whether the local client computer has the Exchange CDO mapi installed.
        /// </summary>
        public static bool IsExchangeCDOInstalled(out ATMapiSupportType mapiSupport)
        {
            // Invalid is the result whenever the key is not found.
            mapiSupport = ATMapiSupportType.Invalid;

            // Only the presence of this HKLM key is tested; its values are never read.
            String sRegPath = @"SOFTWARE\Clients\Mail\ExchangeMAPI\";
            bool bFound = existRegistryKey(sRegPath);
            if(bFound)
            {
                mapiSupport = ATMapiSupportType.CDO;
                return true;
            }

            return false;
        }

        private static bool existRegistryKey(string regPath)
        {
            bool bFound = false;

            // first check without explicitly specifing the registry view (x64/x86)
            bFound = existRegistryKey(RegistryView.Default, regPath);
            if (bFound) { return true; }

            // second attempt is needed only on a 64 bit OS
            bool bIs64Bit = Environment.Is64BitOperatingSystem;
            if (!bIs64Bit) { return false; }

            // we are running on a 64 bit os, check the opposite view
            bool bIs64BitProcess = Environment.Is64BitProcess;
            // Checks the other view, 32-bit from a 64-bit process and 64-bit from a 32-bit
            // process, so a client installed with either bitness is detected.
            RegistryView oppositeView = RegistryView.Default;
            if (bIs64BitProcess) { oppositeView = RegistryView.Registry32 ; }
            else { oppositeView = RegistryView.Registry64; }
            bFound = existRegistryKey(oppositeView, regPath);

            return bFound;
        }

        private static bool existRegistryKey(RegistryView regView, string regPath)
        {
            if (String.IsNullOrEmpty(regPath)) { return false; }
            // A denied permission demand, access error or any other exception counts as not found.
            try
            {
                RegistryPermission rp = new RegistryPermission(RegistryPermissionAccess.Read, "HKEY_LOCAL_MACHINE\\" + regPath);
                rp.Demand();

                using(RegistryKey lm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, regView))
                {
                    if (lm != null)
                    {
                        using(RegistryKey exchangeKey = lm.OpenSubKey(regPath))
                        {
                            if (exchangeKey != null) { return true; }
                        }
                    }
                }
            }
            catch (Exception) { }
            return false;
        }
    }
}
