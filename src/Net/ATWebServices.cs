/*
 * Builds a WebProxy for a host and port. When authentication is enabled, it attaches credentials
 * chosen by the mode: the process's default network credentials, or explicit ones built from the
 * given user name and password.
 */
using System;
using System.Net;
using CALBEREL.Atlas.ATCltDefines;

namespace CALBEREL.Atlas.Net
{
    /// <summary>
    /// Helferklasse für webbasierte Services
    /// </summary>
    public class ATWebServices
    {
        /// <summary>
        /// Stellt einen Webproxy bereit
        /// </summary>
        /// <param name="host">Name des Webproxyrechners</param>
        /// <param name="port">Port des Webproxys</param>
        /// <param name="authenticationEnabled">Gibt an, ob die Proxy-Authentiffizierung aktiv ist</param>
        /// <param name="authenticationMode">Authenifizierungsmodus</param>
        /// <param name="authenticationUsername">Benutzer/Domäne</param>
        /// <param name="authenticationPassword">Benutzer-Passwort</param>
        /// <returns></returns>
        public static WebProxy GetWebProxy(string host, int port, bool authenticationEnabled, ProxyAuthenticationModes authenticationMode, string authenticationUsername, string authenticationPassword)
        {
            WebProxy proxy = new WebProxy(host,port);

            // Without authentication, or with a mode other than Default and Explicit, the proxy
            // carries no credentials.
            if(authenticationEnabled)
            {
                switch(authenticationMode)
                {
                    // default
                    case ProxyAuthenticationModes.Default:
                        proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                        break;

                    // explicit
                    case ProxyAuthenticationModes.Explicit:
                        // A null or blank user name leaves the proxy without credentials.
                        if(authenticationUsername != null && !authenticationUsername.Trim().Equals(string.Empty))
                        {
                            string[] strSplit = authenticationUsername.Trim().Split(new char[2]{'/','\\'});
                            if(strSplit.Length.Equals(1))
                            {
                                proxy.Credentials = new NetworkCredential(strSplit[0],(authenticationPassword == null) ? string.Empty : authenticationPassword);                                
                            }
                            else
                            {
                                proxy.Credentials = new NetworkCredential(strSplit[1],(authenticationPassword == null) ? string.Empty : authenticationPassword,strSplit[0]);                                
                            }                            
                        }
                        break;
                } // switch
            } // if

            return proxy;
        }
    }
}
