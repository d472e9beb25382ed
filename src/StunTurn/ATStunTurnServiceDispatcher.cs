/*
 * Turns a STUN or TURN endpoint into a status message plus the STUN URI to use next, for three
 * kinds of endpoint: a plain STUN URI, a TURN URI whose host is probed over STUN, and a TURN URI
 * whose credentials and "channel" parameter drive QueryXirsysAsync. Each helper catches every
 * exception and returns a message built from the exception text, so callers always get a tuple and
 * never a throw. On failure the tuple carries the URI that was passed in.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Net;

namespace CALBEREL.Atlas.StunTurn
{
    internal class ATStunTurnServiceDispatcher
    {
        /// <summary>
        /// Passes the URI to ATStunServices.QueryAsync unchanged and returns it with the reply.
        /// </summary>
        private static async Task<(ATStunTurnMessage, ATUri)> getStunStateUpdate(ATUri a_stunUri, IATLog a_logger)
        {
            try
            {
                ATStunTurnMessage msg = await ATStunServices.QueryAsync(a_stunUri, a_logger).ConfigureAwait(false);
                return (msg, a_stunUri);
            }
            catch (Exception ex)
            {
                return (new ATStunTurnMessage(ex.Message), a_stunUri);
            }
        }

        private static async Task<(ATStunTurnMessage, ATUri)> getTurnStateUpdate(ATUri a_turnUri, IATLog a_logger)
        {
            try
            {
                ATUri newStunUri = a_turnUri;
                string host = newStunUri.Host;
                int port = newStunUri.Port;
                // Port 0 means the URI named no port, so the scheme's default is used instead.
                if (port == 0)
                {
                    port = newStunUri.DefaultPort;
                }

                // Top priority using a registrars STUN-port (3479 typical)
                ATStunTurnMessage stunMsg = await ATStunServices.QueryAsync(host, port, a_logger).ConfigureAwait(false);
                // Retries once on 3478 only if the first port was something else, e.g. port 3479
                // fails, then 3478 is tried; a failure on 3478 itself is not repeated.
                if (!stunMsg.Success && port != 3478)
                {
                    // Fallback using standard port 3478
                    port = 3478;
                    stunMsg = await ATStunServices.QueryAsync(host, port, a_logger).ConfigureAwait(false);
                }

                // After both attempts fail, the original TURN URI is returned rather than a STUN
                // one.
                if (!stunMsg.Success)
                {
                    return (stunMsg, a_turnUri);
                }

                // OK use the new stun-uri
                ATUri uri = new ATUri($"stun:{host}:{port}");

                // Returns the port that answered, e.g. "stun:host:3478" after a successful
                // fallback.
                return (stunMsg, uri);
            }
            catch (Exception ex)
            {
                return (new ATStunTurnMessage(ex.Message), a_turnUri);
            }
        }

        private static async Task<(ATStunTurnMessage, ATUri)> getXirsysStateUpdate(ATUri a_turnUri, ATWebProxyWrapper a_webProxy, IATLog a_logger)
        {
            try
            {
                string user = a_turnUri.UserName;
                string pwd = a_turnUri.UserPwd;
                string channel = a_turnUri.GetParameter("channel");

                ATStunTurnMessage msg = await ATTurnServices.QueryXirsysAsync(user, pwd, channel, a_webProxy, a_logger).ConfigureAwait(false);
                ATUri newStunUri = a_turnUri;

                // The URI is replaced only for an ATTurnResult; any other reply returns the TURN
                // URI unchanged.
                if (msg is ATTurnResult atResult)
                {
                    // if needed replace with stun-uri
                    ATIceServer iceServer = atResult.IceServer ?? atResult.IceServerList?.FirstOrDefault();
                    if (iceServer != null)
                    {
                        // Url is used only when it starts with "stun:"; otherwise the first
                        // "stun:" entry in Urls is taken, and if there is none the TURN URI stays.
                        if (iceServer.Url != null && iceServer.Url.StartsWith("stun:"))
                        {
                            newStunUri = new ATUri(iceServer.Url);
                        }
                        else if (iceServer.Urls?.Count > 0)
                        {
                            string urlItem = iceServer.Urls.FirstOrDefault(x => x != null && x.StartsWith("stun:"));
                            if (urlItem != null)
                            {
                                newStunUri = new ATUri(urlItem);
                            }
                        }
                    }
                }

                return (msg, newStunUri);
            }
            catch (Exception ex)
            {
                return (new ATStunTurnMessage(ex.Message), a_turnUri);
            }
        }
    }
}
