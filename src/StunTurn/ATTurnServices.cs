/*
 * Fetches the ICE servers of a Xirsys channel with one authenticated HTTP PUT and turns the JSON
 * answer into an ATTurnResult or, on a refusal, a failed ATStunTurnMessage. QueryXirsysAsync sends
 * the request and times it until the body has been read. ParseXirsysAnswer reads the JSON through
 * the XML mapping of JsonReaderWriterFactory, and ToIceServer reads each server element. Timeouts,
 * transport errors and malformed JSON are not caught and surface from the returned task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Net;

namespace CALBEREL.Atlas.StunTurn
{
    /// <summary>
    /// Asks TURN cloud services for the ICE servers they hand out.
    /// </summary>
    public static class ATTurnServices
    {
        /// <summary>
        /// Time to wait for the answer.
        /// </summary>
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Asks Xirsys (ATStunTurnSettingSerial.ProviderApis) for the ICE servers of a channel:
        /// PUT &lt;api&gt;/_turn/&lt;channel&gt; with the ident and secret as basic authentication. The answer
        /// is {"v":{"iceServers":...},"s":"ok"}, iceServers being one server or a list.
        /// </summary>
        public static async Task<ATStunTurnMessage> QueryXirsysAsync(string a_ident, string a_secret, string a_channel, ATWebProxyWrapper a_webProxy, IATLog a_logger)
        {
            // A null channel becomes an empty path segment; the channel is escaped so that
            // characters such as '/' stay inside that segment.
            string url = ATStunTurnSettingSerial.ProviderApis[ATStunTurnType.Xirsys].TurnUri + "/_turn/" + Uri.EscapeDataString(a_channel ?? string.Empty);
            // Disposing the HttpClient also disposes this handler.
            HttpClientHandler handler = new HttpClientHandler();
            if (a_webProxy?.Proxy != null)
            {
                handler.Proxy = a_webProxy.Proxy;
                handler.UseProxy = true;
            }
            using (HttpClient client = new HttpClient(handler) { Timeout = Timeout })
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Put, url))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(a_ident + ":" + a_secret)));
                request.Content = new StringContent("{\"format\":\"urls\"}", Encoding.UTF8, "application/json");
                Stopwatch watch = Stopwatch.StartNew();
                using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The time is taken after the body has been read, so it includes the download.
                    TimeSpan responseTime = watch.Elapsed;
                    a_logger?.TRACE(() => $"Xirsys {url} answered {(int)response.StatusCode} in {responseTime}");
                    if (!response.IsSuccessStatusCode)
                    {
                        // A refused request fails with the status code and reason, e.g. "401
                        // Unauthorized"; the body is not used.
                        return new ATStunTurnMessage($"{(int)response.StatusCode} {response.ReasonPhrase}");
                    }
                    return ParseXirsysAnswer(body, responseTime);
                }
            }
        }

        /// <summary>
        /// Reads the answer of Xirsys.
        /// </summary>
        private static ATStunTurnMessage ParseXirsysAnswer(string a_json, TimeSpan a_responseTime)
        {
            XmlDocument document = new XmlDocument();
            // The JSON reader maps the answer to XML: the top object becomes the root element and
            // each property a child element of that name, and an array gets type="array" with one
            // child element per item.
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(a_json), XmlDictionaryReaderQuotas.Max))
            {
                document.Load(reader);
            }
            XmlElement root = document.DocumentElement;
            string state = root["s"]?.InnerText;
            if (state != "ok")
            {
                // For {"s":"error","v":"x"} the message is "x"; without v it falls back to the
                // state, and then to the raw JSON.
                return new ATStunTurnMessage(root["v"]?.InnerText ?? state ?? a_json);
            }
            XmlElement iceServers = root["v"]?["iceServers"];
            if (iceServers == null)
            {
                // An ok answer without iceServers is still a failure and carries the raw JSON.
                return new ATStunTurnMessage(a_json);
            }
            if (iceServers.GetAttribute("type") == "array")
            {
                List<ATIceServer> list = new List<ATIceServer>();
                foreach (XmlNode item in iceServers.ChildNodes)
                {
                    // Only element children are items; other node kinds are skipped.
                    if (item is XmlElement element)
                    {
                        list.Add(ToIceServer(element));
                    }
                }
                return new ATTurnResult(a_responseTime, null, list);
            }
            return new ATTurnResult(a_responseTime, ToIceServer(iceServers), null);
        }

        private static ATIceServer ToIceServer(XmlElement a_server)
        {
            ATIceServer server = new ATIceServer();
            XmlElement urls = a_server["urls"];
            // An array of urls fills Urls and leaves Url null; a single string, or the older url
            // property, fills Url and leaves Urls null.
            if (urls != null && urls.GetAttribute("type") == "array")
            {
                server.Urls = new List<string>();
                foreach (XmlNode url in urls.ChildNodes)
                {
                    server.Urls.Add(url.InnerText);
                }
            }
            else
            {
                server.Url = urls?.InnerText ?? a_server["url"]?.InnerText;
            }
            return server;
        }
    }
}
