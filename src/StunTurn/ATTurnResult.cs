using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.StunTurn
{
    /// <summary>
    /// Successful answer of a TURN cloud service with the ICE servers it hands out: one server
    /// (IceServer) or a list of them (IceServerList), as the service answers.
    /// </summary>
    public class ATTurnResult : ATStunTurnMessage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_responseTime">Time the service took to answer</param>
        /// <param name="a_iceServer">The one server handed out or null</param>
        /// <param name="a_iceServerList">The servers handed out or null</param>
        public ATTurnResult(TimeSpan a_responseTime, ATIceServer a_iceServer, List<ATIceServer> a_iceServerList)
            : base(a_responseTime)
        {
            IceServer = a_iceServer;
            IceServerList = a_iceServerList;
        }

        /// <summary>
        /// The one server handed out, or null.
        /// </summary>
        public ATIceServer IceServer { get; private set; }

        /// <summary>
        /// The servers handed out, or null.
        /// </summary>
        public List<ATIceServer> IceServerList { get; private set; }
    }
}
