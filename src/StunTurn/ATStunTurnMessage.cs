using System;

namespace CALBEREL.Atlas.StunTurn
{
    /// <summary>
    /// Result of a query to a STUN/TURN server.
    /// </summary>
    public class ATStunTurnMessage
    {
        /// <summary>
        /// A failed query.
        /// </summary>
        /// <param name="a_errorMessage">Why the query failed</param>
        public ATStunTurnMessage(string a_errorMessage)
        {
            Success = false;
            ErrorMessage = a_errorMessage;
            ResponseTime = TimeSpan.MaxValue;
        }

        /// <summary>
        /// A successful query.
        /// </summary>
        /// <param name="a_responseTime">Time the server took to answer</param>
        public ATStunTurnMessage(TimeSpan a_responseTime)
        {
            Success = true;
            ErrorMessage = null;
            ResponseTime = a_responseTime;
        }

        /// <summary>
        /// Did the server answer?
        /// </summary>
        public bool Success { get; private set; }

        /// <summary>
        /// Why the query failed; null on success.
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Time the server took to answer; TimeSpan.MaxValue if it did not.
        /// </summary>
        public TimeSpan ResponseTime { get; private set; }
    }
}
