using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CALBEREL.Atlas.Net
{
    /// <summary>
    /// Tells local addresses and host names from remote ones.
    /// </summary>
    public static class ATIPServices
    {
        /// <summary>
        /// Whether a_ipOrHost, an IP address or a host name, stands for this machine: a loopback
        /// address, an address of one of its network interfaces, its own name or "localhost".
        /// With a_ipV4Only only IPv4 addresses count (an IPv4 address mapped to IPv6 is read as IPv4);
        /// with a_resolveHostName a name that is not this machine's own is looked up in DNS.
        /// Throws ArgumentException for an empty address, and for a name or address without an
        /// IPv4 address when a_ipV4Only is set.
        /// </summary>
        public static bool IsLocalIPOrHost(string a_ipOrHost, bool a_ipV4Only, bool a_resolveHostName)
        {
            if (string.IsNullOrWhiteSpace(a_ipOrHost))
            {
                throw new ArgumentException(ResX.Ids_ATIPServices_Exception_Argument, "a_ipOrHost");
            }

            string l_ipOrHost = a_ipOrHost.Trim();
            IPAddress[] l_addresses;
            IPAddress l_address;
            if (IPAddress.TryParse(l_ipOrHost, out l_address))
            {
                l_addresses = new[] { l_address };
            }
            else if (string.Equals(l_ipOrHost, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(l_ipOrHost, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(l_ipOrHost, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else if (a_resolveHostName)
            {
                l_addresses = Dns.GetHostAddresses(l_ipOrHost);
            }
            else
            {
                return false;
            }

            l_addresses = l_addresses.Select(a => a.IsIPv4MappedToIPv6 ? a.MapToIPv4() : a).ToArray();
            if (a_ipV4Only)
            {
                l_addresses = l_addresses.Where(a => a.AddressFamily == AddressFamily.InterNetwork).ToArray();
                if (l_addresses.Length == 0)
                {
                    throw new ArgumentException(ResX.Ids_ATIPServices_Exception_NoIPV4Address(a_ipOrHost), "a_ipOrHost");
                }
            }

            IPAddress[] l_localAddresses = GetLocalAddresses();
            return l_addresses.Any(a => IPAddress.IsLoopback(a) || l_localAddresses.Contains(a));
        }

        /// <summary>
        /// The unicast addresses of this machine's network interfaces.
        /// </summary>
        private static IPAddress[] GetLocalAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(u => u.Address.IsIPv4MappedToIPv6 ? u.Address.MapToIPv4() : u.Address)
                .ToArray();
        }
    }
}
