using System.Collections.Generic;

namespace CALBEREL.Atlas.StunTurn
{
    /// <summary>
    /// An ICE server as a TURN cloud service hands it out (WebRTC RTCIceServer).
    /// </summary>
    public class ATIceServer
    {
        /// <summary>
        /// The server's address (older form with one url).
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// The server's addresses.
        /// </summary>
        public List<string> Urls { get; set; }
    }
}
