/*
 * Checks whether a STUN server answers by sending one Binding request over UDP and waiting up to
 * Timeout for a Binding success response that carries the same transaction id. The URI overload
 * only works out the host and port and passes them to the host/port overload. That overload builds
 * the 20-byte header, sends it once and reads datagrams until one matches or time runs out. Both
 * outcomes come back as an ATStunTurnMessage, holding either the elapsed time or a reason.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.StunTurn
{
    /// <summary>
    /// Asks a STUN server whether it answers: sends a STUN Binding request (RFC 5389) over UDP and
    /// waits for the matching Binding success response.
    /// </summary>
    public static class ATStunServices
    {
        /// <summary>
        /// Time to wait for the answer.
        /// </summary>
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(3);

        private const ushort BindingRequest = 0x0001;
        private const ushort BindingSuccessResponse = 0x0101;
        private const uint MagicCookie = 0x2112A442;

        /// <summary>
        /// Queries the server of a stun: address (its port, or the scheme's default port).
        /// </summary>
        public static Task<ATStunTurnMessage> QueryAsync(ATUri a_stunUri, IATLog a_logger)
        {
            if (a_stunUri == null)
            {
                throw new ArgumentNullException(nameof(a_stunUri));
            }
            // A port of 0 counts as no port given, so the scheme's default port is used.
            return QueryAsync(a_stunUri.Host, a_stunUri.Port != 0 ? a_stunUri.Port : a_stunUri.DefaultPort, a_logger);
        }

        /// <summary>
        /// Queries the STUN server a_host:a_port.
        /// </summary>
        public static async Task<ATStunTurnMessage> QueryAsync(string a_host, int a_port, IATLog a_logger)
        {
            if (string.IsNullOrWhiteSpace(a_host))
            {
                throw new ArgumentNullException(nameof(a_host));
            }
            // Brackets around an IPv6 literal such as "[::1]" are removed so the host can be
            // parsed as an address and used for sending.
            string host = a_host.Trim('[', ']');
            byte[] request = new byte[20];
            request[0] = BindingRequest >> 8;
            request[1] = BindingRequest & 0xff;
            // message length 0, magic cookie, transaction id
            request[4] = (byte)(MagicCookie >> 24);
            request[5] = (byte)((MagicCookie >> 16) & 0xff);
            request[6] = (byte)((MagicCookie >> 8) & 0xff);
            request[7] = (byte)(MagicCookie & 0xff);
            // Only the first 12 of the Guid's 16 bytes are copied, into the transaction id at
            // offsets 8 to 19; the length field at bytes 2 and 3 stays 0 because no attributes
            // follow the header.
            byte[] transactionId = Guid.NewGuid().ToByteArray();
            Array.Copy(transactionId, 0, request, 8, 12);

            // The socket's address family follows a literal address; a host name gets an IPv4
            // socket.
            using (UdpClient client = new UdpClient(IPAddress.TryParse(host, out IPAddress address) ? address.AddressFamily : AddressFamily.InterNetwork))
            {
                Stopwatch watch = Stopwatch.StartNew();
                // An exception from sending is not caught here and faults the returned task.
                await client.SendAsync(request, request.Length, host, a_port).ConfigureAwait(false);
                while (true)
                {
                    // The remaining wait is recomputed on each round, so a datagram that does not
                    // match uses up part of the same budget rather than restarting it.
                    TimeSpan left = Timeout - watch.Elapsed;
                    if (left <= TimeSpan.Zero)
                    {
                        break;
                    }
                    Task<UdpReceiveResult> receive = client.ReceiveAsync();
                    if (await Task.WhenAny(receive, Task.Delay(left)).ConfigureAwait(false) != receive)
                    {
                        break;
                    }
                    byte[] response = (await receive.ConfigureAwait(false)).Buffer;
                    if (IsResponseTo(response, request))
                    {
                        a_logger?.TRACE(() => $"STUN {host}:{a_port} answered in {watch.Elapsed}");
                        return new ATStunTurnMessage(watch.Elapsed);
                    }
                }
            }
            a_logger?.TRACE(() => $"STUN {host}:{a_port} did not answer");
            return new ATStunTurnMessage($"No answer from {host}:{a_port} within {Timeout.TotalSeconds} seconds");
        }

        /// <summary>
        /// Is a_response the Binding success response to a_request (same transaction id)?
        /// </summary>
        private static bool IsResponseTo(byte[] a_response, byte[] a_request)
        {
            if (a_response == null || a_response.Length < 20)
            {
                return false;
            }
            // The first two bytes are the message type in network byte order.
            if (((a_response[0] << 8) | a_response[1]) != BindingSuccessResponse)
            {
                return false;
            }
            // Bytes 4 to 19 hold the magic cookie and the transaction id, so comparing them ties
            // the response to this request; the length and any attributes are not read.
            for (int i = 4; i < 20; i++)
            {
                if (a_response[i] != a_request[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
