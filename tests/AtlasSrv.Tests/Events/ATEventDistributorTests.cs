/*
 * Tests that the journal event distributor passes signals to the callbacks of connected clients
 * and reports clients as they come and go. Three fake clients are added, two sessions for one user
 * and one for another, each wrapped with a Callback that writes into one shared list. The add and
 * remove handlers record the user, the session and a count. Signal without a user has to reach
 * every session, while Signal with a user reaches only that user's sessions. The distributor is a
 * shared Instance, so the test unhooks its handlers and removes its clients in finally, leaving no
 * state for other tests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Events;
using CALBEREL.Atlas.Events.Wcf.Contracts;
using CALBEREL.Atlas.Security;
using Xunit;

namespace CALBEREL.Atlas.Tests.Events
{
	/// <summary>
	/// Event distribution to the callbacks of connected clients.
	/// </summary>
	public class ATEventDistributorTests
	{
		/// <summary>
		/// A connected client: its user and session.
		/// </summary>
		private class Client : IATConnectionClientControl
		{
			public Client(ATGuid a_user, string a_session)
			{
				User = new ATClientIdentity(a_user, "User " + a_session, "en");
				WcfSessionId = a_session;
			}

			public ATClientIdentity User { get; }
			public string WcfSessionId { get; }

			public void Disconnect(string a_reason) { throw new NotSupportedException(); }
			public DateTime ConnectionTime { get { throw new NotSupportedException(); } }
			public TimeSpan ConnectionDuration { get { throw new NotSupportedException(); } }
			public bool IsConnected { get { throw new NotSupportedException(); } }
			public string ComputerName { get { throw new NotSupportedException(); } }
			public string ConsoleIdentification { get { throw new NotSupportedException(); } }
			public bool IsRemoteClient { get { throw new NotSupportedException(); } }
			public bool IsTerminalServerSession { get { throw new NotSupportedException(); } }
			public bool Is64BitProcess { get { throw new NotSupportedException(); } }
			public bool Is64BitOperatingSystem { get { throw new NotSupportedException(); } }
			public OperatingSystem OSVersion { get { throw new NotSupportedException(); } }
			public ATClientVersionInfo ClientVersion { get { throw new NotSupportedException(); } }
			public DateTime LicenseVersionDate { get { throw new NotSupportedException(); } }
			public DateTime LastIsAliveCheck { get { throw new NotSupportedException(); } }
			public string ApplicationName { get { throw new NotSupportedException(); } }
			public string ApplicationVersion { get { throw new NotSupportedException(); } }
			public string AtlasFileVersion { get { throw new NotSupportedException(); } }
			public ATClientInfo ClientInfo { get { throw new NotSupportedException(); } }
			public void ReportEventError(Exception a_ex, [CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0) { throw new NotSupportedException(); }
			public void ReportNewUserLanguage(string a_language) { throw new NotSupportedException(); }
			public void ReportServerInfoStateFlagsChanged(ATServerInfoStateFlags a_serverInfoStateFlags) { throw new NotSupportedException(); }
		}

		/// <summary>
		/// A client's callback: the events it received, as "session:type:data".
		/// </summary>
		private class Callback : IATEventsDistributorJournalCallbackContract
		{
			private readonly string m_session;
			private readonly List<string> m_received;

			public Callback(string a_session, List<string> a_received)
			{
				m_session = a_session;
				m_received = a_received;
			}

			public void OnSignal(ATEventTypes a_eventType, string a_eventData)
			{
				m_received.Add(m_session + ":" + a_eventType + ":" + a_eventData);
			}
		}

		[Fact]
		public void JournalEventsReachConnectedClients()
		{
			ATEventDistributorJournal l_distributor = ATEventDistributorJournal.Instance;
			ATGuid l_user1 = ATGuid.NewGuid();
			ATGuid l_user2 = ATGuid.NewGuid();
			List<string> l_received = new List<string>();
			// Each tuple holds the user, the session and the count that the event passed.
			List<Tuple<ATGuid, string, int>> l_added = new List<Tuple<ATGuid, string, int>>();
			List<Tuple<ATGuid, string, int>> l_removed = new List<Tuple<ATGuid, string, int>>();
			// Both handlers share the OnAddRemoveClientHandler signature and only record their
			// arguments.
			ATEventDistributor.OnAddRemoveClientHandler l_onAdd = (a_user, a_session, a_count) => l_added.Add(Tuple.Create(a_user, a_session, a_count));
			ATEventDistributor.OnAddRemoveClientHandler l_onRemove = (a_user, a_session, a_count) => l_removed.Add(Tuple.Create(a_user, a_session, a_count));
			l_distributor.OnAddClient += l_onAdd;
			l_distributor.OnRemoveClient += l_onRemove;

			List<ATCallbackContractWrapper<IATEventsDistributorJournalCallbackContract>> l_wrappers = new List<ATCallbackContractWrapper<IATEventsDistributorJournalCallbackContract>>();
			foreach (Tuple<ATGuid, string> l_session in new[] { Tuple.Create(l_user1, "s1"), Tuple.Create(l_user1, "s2"), Tuple.Create(l_user2, "s3") })
			{
				Client l_client = new Client(l_session.Item1, l_session.Item2);
				l_wrappers.Add(new ATCallbackContractWrapper<IATEventsDistributorJournalCallbackContract>(l_client, new Callback(l_session.Item2, l_received)));
				// The wrapper just added is the last one in the list.
				l_distributor.AddClient(l_client, l_wrappers[l_wrappers.Count - 1]);
			}
			try
			{
				// The count is the number of sessions the user has after the add: the first user
				// goes to 1 and then 2, and the second user to 1.
				Assert.Equal(new[] { Tuple.Create(l_user1, "s1", 1), Tuple.Create(l_user1, "s2", 2), Tuple.Create(l_user2, "s3", 1) }, l_added);

				l_distributor.Signal("x");
				// The event type is written as "Journal", and the sessions are reached in the
				// order they were added.
				Assert.Equal(new[] { "s1:Journal:x", "s2:Journal:x", "s3:Journal:x" }, l_received);

				l_received.Clear();
				// With a user, only the two sessions of that user receive the signal.
				l_distributor.Signal("y", l_user1);
				Assert.Equal(new[] { "s1:Journal:y", "s2:Journal:y" }, l_received);

				l_distributor.RemoveClient(l_wrappers[1].ClientControl, l_wrappers[1]);
				// Removing the second session reports its user with one session left.
				Assert.Equal(new[] { Tuple.Create(l_user1, "s2", 1) }, l_removed);
			}
			finally
			{
				// Unhooking comes before the clean-up removals, so those removals do not write to
				// the lists of this test.
				l_distributor.OnAddClient -= l_onAdd;
				l_distributor.OnRemoveClient -= l_onRemove;
				foreach (ATCallbackContractWrapper<IATEventsDistributorJournalCallbackContract> l_wrapper in l_wrappers)
					l_distributor.RemoveClient(l_wrapper.ClientControl, l_wrapper);
			}
		}
	}
}
