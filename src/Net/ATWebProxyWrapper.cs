using System;
using System.Net;

namespace CALBEREL.Atlas.Net
{
    /// <summary>
    /// The web proxy a request to a cloud service goes through (see ATWebServices.GetWebProxy);
    /// null for a direct connection.
    /// </summary>
    public class ATWebProxyWrapper
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_proxy">The proxy or null</param>
        public ATWebProxyWrapper(IWebProxy a_proxy)
        {
            Proxy = a_proxy;
        }

        /// <summary>
        /// The proxy or null.
        /// </summary>
        public IWebProxy Proxy { get; private set; }
    }
}
