using System;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// Holds a client's callback contract together with the control of the connection it came
    /// with, so that the server can push events back to that client.
    /// </summary>
    public class ATCallbackContractWrapper<T> : ATContractWrapper<T> where T : class
    {
        private readonly IATConnectionClientControl m_clientControl;

        /// <summary>
        /// Wraps a_callback of the client a_clientControl.
        /// </summary>
        public ATCallbackContractWrapper(IATConnectionClientControl a_clientControl, T a_callback) : base(a_callback)
        {
            m_clientControl = a_clientControl;
        }

        /// <summary>
        /// The connection the callback belongs to.
        /// </summary>
        public IATConnectionClientControl ClientControl
        {
            get { return m_clientControl; }
        }
    }
}
