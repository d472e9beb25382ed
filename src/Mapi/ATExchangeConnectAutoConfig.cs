/*
 * Resolves the Exchange connection configuration for an email address. It reads the given XML
 * file, or else the loader's configured path with "Atlas.xml" as the fallback name. If loading
 * yields null, it falls back to a new AUTO configuration.
 */
using System;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Exchange;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Config;

namespace CALBEREL.Atlas.Mapi
{
    public class ATExchangeConnectAutoConfig
    {
        public static ATExchangeConnectConfiguration Load(String a_emailAddress, String a_xmlFile)
        {
            ATExchangeConnectConfiguration xConfig = null;
            xConfig = ATExchangeConnectConfiguration.Load(null, a_emailAddress, a_xmlFile);
            if (xConfig == null)
            {
                // A null result from loading, whatever the cause, is replaced here, so the caller
                // gets a freshly created AUTO configuration instead of null.
                xConfig = ATExchangeConnectConfiguration.Create(ATExchangeConnectType.AUTO, 1);
                return xConfig;
            }
            return xConfig;
        }

        public static ATExchangeConnectConfiguration Load(String a_emailAddress)
        {
            String sConfigFile = getConfigfilePath();
            return Load(a_emailAddress, sConfigFile);
        }

        private static String getConfigfilePath()
        {
            String sFilePath = ATLoaderServices.ConfigFilePath;
            // An empty or null loader path falls back to the bare file name Atlas.xml.
            if (String.IsNullOrEmpty(sFilePath)) { sFilePath = "Atlas.xml"; }
            return sFilePath;
        }
    }
}
