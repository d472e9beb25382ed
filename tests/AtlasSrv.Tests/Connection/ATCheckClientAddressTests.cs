/*
 * Hosts an echo WCF service over BasicHttpBinding on a loopback port, with
 * ATCheckClientAddressEndpointBehavior on its endpoint, and calls it from this machine to check
 * that the call passes or faults depending on
 * ATServerAllowConnectionsConfig.AllowLocalConnections. CallEcho sets the static allow flags
 * around a single call and restores them in its finally block, so tests sharing the process see
 * the values they had before. A third test asks ATIPServices.IsLocalIPOrHost directly.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Transactions;

using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Net;
using Xunit;

namespace CALBEREL.Atlas.Tests.Connection
{
	[ServiceContract]
	public interface IEchoContract
	{
		[OperationContract]
		string Echo(string a_text);
	}

	public class EchoService : IEchoContract
	{
		public string Echo(string a_text)
		{
			return a_text;
		}
	}

	public class ATCheckClientAddressTests
	{
		private static string CallEcho(bool a_allowLocal)
		{
			// Port 0 makes the OS pick a free loopback port; the probe is stopped again so the
			// service host can listen on that port.
			TcpListener l_probe = new TcpListener(IPAddress.Loopback, 0);
			l_probe.Start();
			int l_port = ((IPEndPoint)l_probe.LocalEndpoint).Port;
			l_probe.Stop();

			Uri l_address = new Uri("http://127.0.0.1:" + l_port + "/echo");
			// Both flags are saved before anything changes so the outer finally can put them back
			// even when Open or the call throws.
			bool l_local = ATServerAllowConnectionsConfig.AllowLocalConnections;
			bool l_remote = ATServerAllowConnectionsConfig.AllowRemoteConnections;
			ServiceHost l_host = new ServiceHost(typeof(EchoService), l_address);
			try
			{
				ATServerAllowConnectionsConfig.AllowLocalConnections = a_allowLocal;
				ATServerAllowConnectionsConfig.AllowRemoteConnections = true;
				ServiceEndpoint l_endpoint = l_host.AddServiceEndpoint(typeof(IEchoContract), new BasicHttpBinding(), "");
				l_endpoint.EndpointBehaviors.Add(new ATCheckClientAddressEndpointBehavior());
				l_host.Open();
				// Mono's Open() leaves an ambient transaction on this thread, which later tests would inherit.
				Transaction.Current = null;

				ChannelFactory<IEchoContract> l_factory = new ChannelFactory<IEchoContract>(new BasicHttpBinding(), new EndpointAddress(l_address));
				try
				{
					return l_factory.CreateChannel().Echo("hello");
				}
				finally
				{
					l_factory.Abort();
				}
			}
			finally
			{
				l_host.Abort();
				ATServerAllowConnectionsConfig.AllowLocalConnections = l_local;
				ATServerAllowConnectionsConfig.AllowRemoteConnections = l_remote;
			}
		}

		[Fact]
		public void LocalCall_PassesWhenLocalConnectionsAreAllowed()
		{
			Assert.Equal("hello", CallEcho(true));
		}

		[Fact]
		public void LocalCall_FailsWithTheOnlyLocalClientsFault_WhenOnlyRemoteConnectionsAreAllowed()
		{
			// ThrowsAny accepts FaultException or any type derived from it, whichever the channel
			// raises.
			FaultException l_fault = Assert.ThrowsAny<FaultException>(() => CallEcho(false));
			Assert.Contains("ids_Connection_OnlyLocalClientsAllowed", l_fault.Message);
		}

		[Fact]
		public void IsLocalIPOrHost_TellsLocalFromRemote()
		{
			Assert.True(ATIPServices.IsLocalIPOrHost("127.0.0.1", false, true));
			Assert.False(ATIPServices.IsLocalIPOrHost("192.0.2.7", false, true));
			// An empty host, and "::1" with the two flags set true and false, are rejected with
			// ArgumentException rather than answered.
			Assert.Throws<ArgumentException>(() => ATIPServices.IsLocalIPOrHost("", false, true));
			Assert.Throws<ArgumentException>(() => ATIPServices.IsLocalIPOrHost("::1", true, false));
		}
	}
}
