/*
 * Exercises the licence client API against the host's licence server, which refuses each request
 * and records each call as one text line in its Requests list. Most tests start the host through
 * Start and then count recorded lines by prefix with Asked, to show which calls reached the server
 * and how often. Request builds requests that share one product, edition and version and differ
 * only in their user. The contingent and pushed-state tests need no host. Fake builds interface
 * objects from a remoting proxy, so the version-date resolver can be given a client date or no
 * client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;

using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.License;
using Unity;
using Xunit;

using LicenseState = CALBEREL.Atlas.License.ATSingleLicenseClient.enumLicenseState;

namespace CALBEREL.Atlas.Tests.License
{
	/// <summary>
	/// The licence jobs, run behind the stand-in licence server that refuses every request.
	/// </summary>
	public class LicenseServicesTests
	{
		/// <summary>
		/// Starts the host and casts the licence server it serves to the host type so the tests can
		/// read its recorded requests; the cast throws if the host serves another type.
		/// </summary>
		private static AtlasHostLicenseServer Start()
		{
			TestHost.Start();
			return (AtlasHostLicenseServer)ATLicenseServices.GetLicenseServer2();
		}

		/// <summary>
		/// Matches by prefix, so a line that starts with the given text counts even if more text
		/// follows it.
		/// </summary>
		private static int Asked(AtlasHostLicenseServer a_server, string a_request)
		{
			return a_server.Requests.Count(a_asked => a_asked.StartsWith(a_request));
		}

		/// <summary>
		/// Only UsedBy varies between requests, and the tests match on the request's text form, so
		/// requests with different users give different prefixes.
		/// </summary>
		private static ATLicenseRequest Request(string a_usedBy)
		{
			return new ATLicenseRequest { ProductCode = 5, Edition = 1, Version = 10, UsedBy = a_usedBy };
		}

		[Fact]
		public void SingleLicenseIsRefusedAndThePollCycleAsksAgain()
		{
			AtlasHostLicenseServer server = Start();
			string owner = ATGuid.NewGuid().ToString();
			string l_user = ATGuid.NewGuid().ToString();
			// The line recorded for the polled client is the call name followed by the request's
			// string form.
			string polled = "CreateSingleLicenseClient " + Request(l_user);

			ATSingleLicenseClient client = ATLicenseServices.CreateSingleLicenseClient(Request(l_user));
			// Only client takes part in the poll cycle; the temporary client, built from the owner
			// request, is expected to ask the server once and never again.
			ATSingleLicenseClient temp = ATLicenseServices.CreateSingleLicenseClientTemp(Request(owner));

			Assert.Equal(LicenseState.NO_MORE_LICENSE, client.LicenseState);
			// The refused licence reports no expiry (MinValue), no demo and a five-minute poll
			// interval.
			Assert.Equal(DateTime.MinValue, client.ValidUntil);
			Assert.False(client.IsDemo);
			Assert.Equal(TimeSpan.FromMinutes(5), client.PollCycleInterval);
			Assert.Equal(LicenseState.NO_MORE_LICENSE, temp.LicenseState);
			// Asked at the start, then by the poll cycle at the client's first tick and not again within
			// its interval; never for the temporary one.
			Assert.True(SpinWait.SpinUntil(() => Asked(server, polled) > 1, 5000));
			// Waits after the first poll so that any extra request within the interval would
			// appear in the exact count of two below.
			Thread.Sleep(1500);
			Assert.Equal(2, Asked(server, polled));
			Assert.Equal(1, Asked(server, "CreateSingleLicenseClient " + Request(owner)));
			Assert.Equal(LicenseState.NO_MORE_LICENSE, client.LicenseState);
			// KeepAlive holds both clients until here, so neither can be collected before the
			// checks end.
			GC.KeepAlive(client);
			GC.KeepAlive(temp);
		}

		[Fact]
		public void CollectorGatesOwnersOnTheirConfiguredProducts()
		{
			// Only the running host matters here; the server object is not inspected.
			Start();
			string owner = ATGuid.NewGuid().ToString();
			// The refused collector asks for one product, which the server refuses; the empty one
			// has no product to check and is expected to grant any owner.
			using (ATLicenseClientCollector refused = new ATLicenseClientCollector(new[] { Request(null) }))
			using (ATLicenseClientCollector empty = new ATLicenseClientCollector(new ATLicenseRequest[0]))
			{
				Assert.False(refused.CheckOrLeaseLicense(owner));
				// An owner can also be given as a SID with the identity type Sid instead of as a
				// GUID string.
				Assert.False(refused.CheckOrLeaseLicense("S-1-5-21-1-2-3-1001", ATLicenseOwnerIdentityType.Sid));
				Assert.True(empty.CheckOrLeaseLicense(owner));
			}
			// GetOwnerGuid maps a SID to a GUID string that parses, is the same for a SID that
			// differs only in letter case, and differs for another SID.
			string guid = ATLicenseIdentityService.Instance.GetOwnerGuid("S-1-5-21-1-2-3-1001");
			Assert.True(Guid.TryParse(guid, out Guid _));
			Assert.Equal(guid, ATLicenseIdentityService.Instance.GetOwnerGuid("s-1-5-21-1-2-3-1001"));
			Assert.NotEqual(guid, ATLicenseIdentityService.Instance.GetOwnerGuid("S-1-5-21-1-2-3-1002"));
		}

		[Fact]
		public void MultipleSeatsUnderRefusalCountNoneValid()
		{
			AtlasHostLicenseServer server = Start();
			// A fresh owner GUID keeps this client's recorded requests apart from those of other
			// tests on the shared server.
			ATMultibleLicenseClient client = ATLicenseServices.CreateMultipleLicenseClient(Request(ATGuid.NewGuid().ToString()));
			Assert.Equal(ATMultibleLicenseClient.enumLicenseState.NO_MORE_LICENSE, client.LicenseState);

			// The parent polls only when called here, so the seats must not ask on the ticks between.
			client.UsePollCycleService = false;
			// Growing to three seats gives LicenseCount 3, while ValidLicensesCount stays 0
			// because every seat is refused.
			client.UpdateLicenseCount(3);
			Assert.Equal(3, client.LicenseCount);
			Assert.Equal(0, client.ValidLicensesCount);
			Assert.Equal(ATMultibleLicenseClient.enumLicenseState.NO_MORE_LICENSE, client.LicenseState);
			Thread.Sleep(1500);
			// After the manual poll each seat is expected to have asked exactly twice: once when
			// it was created and once in this poll.
			client.PollCycleTimerEvent();
			// Each seat is found through the UsedBy part of the request text, which carries the
			// seat's own owner GUID and not the parent's.
			foreach (ATSingleLicenseClient l_seat in client.Licenses)
				Assert.Equal(2, server.Requests.Count(a_asked => a_asked.Contains("UsedBy: '" + l_seat.LicenseOwnerGuid + "'")));

			// Resets recorded so far are counted first, so the check below sees only those caused
			// by shrinking.
			int reset = Asked(server, "ResetLicenseLeaseTime");
			// Shrinking from three seats to one drops 3 - 1 = 2 seats, and one
			// ResetLicenseLeaseTime request is expected for each dropped seat.
			client.UpdateLicenseCount(1);
			Assert.Equal(1, client.LicenseCount);
			Assert.Equal(reset + 2, Asked(server, "ResetLicenseLeaseTime"));
		}

		[Fact]
		public void PushedStateRaisesNewThenRemoved()
		{
			// Built directly with no host: a no-lease client starts in the given state and changes
			// only through NotifyStateChange.
			ATSingleLicenseNoLeaseClient client = new ATSingleLicenseNoLeaseClient(new ATLicenseProductInfo(5, 1, 10), false, ATGuid.NewGuid(),
				LicenseState.NO_MORE_LICENSE, Request("u"));
			List<ATLicenseServices.LicenseChangeFlags> changes = new List<ATLicenseServices.LicenseChangeFlags>();
			// Only the flags are kept; the sender and GUID arguments are ignored.
			client.OnChange += (a_sender, a_flags, a_guid) => changes.Add(a_flags);

			client.NotifyStateChange(LicenseState.VALID_LICENSE);
			// The repeated VALID_LICENSE must raise nothing, so the list holds one NEW from the
			// first change and one REMOVED from the drop back to NO_MORE_LICENSE.
			client.NotifyStateChange(LicenseState.VALID_LICENSE);
			client.NotifyStateChange(LicenseState.NO_MORE_LICENSE);

			Assert.Equal("NEW REMOVED", string.Join(" ", changes));
			Assert.Equal(LicenseState.NO_MORE_LICENSE, client.State);
		}

		[Fact]
		public void QueriesAndAdministrationGetTheRefusal()
		{
			AtlasHostLicenseServer server = Start();
			// The configuration is fetched and kept apart from the server, once per process.
			AtlasHostLicenseServer configuration = (AtlasHostLicenseServer)ATLicenseServices.GetLicenseConfiguration();
			ATFeature feature = new ATFeature("Feature");
			ATGuid l_user = ATGuid.NewGuid();
			ATGuid l_lease = ATGuid.NewGuid();
			// The user is registered with the host's user manager so that the feature query can
			// reach the server with its id.
			AtlasHostUserManager.AddUser(l_user, "Ann", "de");

			// Refused queries answer with false, null or empty results instead of throwing.
			Assert.False(ATLicenseServices.IsLicenseInstalled(5));
			Assert.False(ATLicenseServices.RenewLicense(ATGuid.NewGuid()));
			Assert.False(ATLicenseServices.HasUserFeature(l_user, feature));
			Assert.Null(ATLicenseServices.GetInstalledLicenseFileDate());
			Assert.Null(ATLicenseServices.GetProductInfo(5, 1, 10));
			Assert.Empty(ATLicenseServices.GetProductLicensesInfoList());
			Assert.Empty(ATLicenseServices.GetLeasedUserLicenses(ATGuid.NewGuid(), "u"));
			Assert.Empty(ATLicenseServices.GetLicensesValidInformation().Tables[ATLicenseDefines.GetLicensesValidInformationColumnNames.TableName].Rows.Cast<object>());
			// Package checks, package adds and feature clients throw ATLicenseException instead.
			Assert.Throws<ATLicenseException>(() => ATLicenseServices.CheckLicensePackage(new byte[0], "atlas.lic"));
			Assert.Throws<ATLicenseException>(() => ATLicenseServices.AddLicensePackage("atlas.lic", "content"));
			Assert.Throws<ATLicenseException>(() => ATLicenseServices.CreateFeatureClient(new ATLicenseFeatureRequest(feature, "u")));
			// A null request must not hide the server's refusal behind a NullReferenceException.
			Assert.Throws<ATLicenseException>(() => ATLicenseServices.CreateFeatureClient(null));
			// These three calls return nothing, so only the recorded requests below show that they
			// were sent.
			ATLicenseServices.ResetLicenseLeaseTime(l_lease);
			ATLicenseServices.ReleaseAllExpiredLeasedLicenses();
			ATLicenseServices.RemoveLicensePackage();
			// Package calls go to the configuration object and the others to the licence server,
			// and each is expected exactly once.
			Assert.Equal(1, Asked(configuration, "CheckLicensePackage atlas.lic"));
			Assert.Equal(1, Asked(configuration, "AddLicensePackage atlas.lic"));
			// The user stand-in assigns its users to no branch.
			Assert.Equal(1, Asked(server, "GetFeatures " + ATGuid.Empty + " " + l_user));
			Assert.Equal(1, Asked(server, "ResetLicenseLeaseTime " + l_lease));
			Assert.Equal(1, Asked(server, "ReleaseAllExpiredLeasedLicenses"));
			Assert.Equal(1, Asked(configuration, "RemoveLicensePackage"));
		}

		[Fact]
		public void ContingentsSumAndOrderBranchesByAge()
		{
			ATGuid a = ATGuid.NewGuid();
			ATGuid b = ATGuid.NewGuid();
			ATLicenseContingent contingent = new ATLicenseContingent();
			// Branch a is older than b; a holds three of product 5 and one of product 6, and b
			// holds two of product 5.
			contingent.AddOrReplace(a, "2020-01-01", new Dictionary<int, int> { { 5, 3 }, { 6, 1 } });
			contingent.AddOrReplace(b, "2021-01-01", new Dictionary<int, int> { { 5, 2 } });

			// The count across all branches is 3 + 2 = 5.
			Assert.Equal(5, contingent.GetProductCountFromAllBranches(5));
			// Per product the list runs newest first (b, a), while the list of all branches runs
			// oldest first (a, b).
			Assert.Equal(new[] { b, a }, contingent.GetBranchIdsByProductOrderedByAge(5));
			Assert.Equal(new[] { a, b }, contingent.GetBranchIdsOrderedByAgeStartingWithOldest());
			Assert.Equal(new[] { a }, contingent.GetBranchIdsByProductOrderedByAge(6));

			// Two branches of the same age are both listed.
			contingent.AddOrReplace(b, "2020-01-01", new Dictionary<int, int> { { 5, 2 } });
			Assert.Equal(2, contingent.GetBranchIdsByProductOrderedByAge(5).Count);
			Assert.Equal(2, contingent.GetBranchIdsOrderedByAgeStartingWithOldest().Count);

			ATLicenseContingentInfo info = new ATLicenseContingentInfo();
			info.AddProduct(a, 5, Entry(3));
			info.AddProduct(b, 5, Entry(2));
			// The info type adds up configured counts per product in the same way: 3 + 2 = 5 for
			// product 5.
			Assert.Equal(5, info.GetProductContingentCountFromAllBranches()[5]);

			ATLicenseContingentInfo disabled = new ATLicenseContingentInfo();
			// Products under NoContingentBranchId still appear in the result, but they count as 0
			// even though 3 and 1 are configured.
			disabled.AddProduct(ATLicenseContingentInfo.NoContingentBranchId, 5, Entry(3));
			disabled.AddProduct(ATLicenseContingentInfo.NoContingentBranchId, 6, Entry(1));
			Assert.Equal(new Dictionary<int, int> { { 5, 0 }, { 6, 0 } }, disabled.GetProductContingentCountFromAllBranches());
		}

		/// <summary>
		/// Builds an entry in state Ok whose first two counts both equal a_configured and whose
		/// other three are zero.
		/// </summary>
		private static ATLicenseContingentInfoEntry Entry(int a_configured)
		{
			return new ATLicenseContingentInfoEntry(a_configured, a_configured, 0, 0, 0, ATLicenseContingentInfoProductState.Ok);
		}

		[Fact]
		public void CommitHandsBothQueuesToTheServerAndClearsThem()
		{
			AtlasHostLicenseServer server = Start();
			ATLicenseConfigurationClient configuration = new ATLicenseConfigurationClient();
			// Commits already made are counted first, because the server is shared between tests.
			int committed = Asked(server, "ProcessLicenseRequests");

			// Two requests and one release are queued. The first commit sends them as one call,
			// recorded with the counts 2 and 1, and clears both queues, so the second commit sends
			// nothing.
			configuration.Request(new List<int> { 5 }, ATGuid.NewGuid(), ATGuid.NewGuid(), "1");
			configuration.Request(new List<int> { 6 }, ATGuid.NewGuid(), ATGuid.NewGuid(), "1");
			configuration.Release(new List<int> { 5 }, ATGuid.NewGuid(), ATGuid.NewGuid(), "1");
			configuration.CommitRequestAndRelease();
			configuration.CommitRequestAndRelease();

			Assert.Equal(new[] { "ProcessLicenseRequests 2 1" }, server.Requests.Where(a_asked => a_asked.StartsWith("ProcessLicenseRequests")).Skip(committed));
		}

		[Fact]
		public void VersionDateComesFromTheBuildOrTheClient()
		{
			TestHost.Start();
			// With no client involved, the version date is the last write time of the licence
			// assembly's file.
			Assert.Equal(File.GetLastWriteTime(typeof(ATLicenseServices).Assembly.Location), ATVersionDateContextResolver.GetFromServer());

			DateTime clientDate = new DateTime(2024, 5, 1);
			// The fake control answers only the LicenseVersionDate getter; any other member throws
			// NotSupportedException.
			IATConnectionClientControl control = Fake<IATConnectionClientControl>.Create("get_LicenseVersionDate", clientDate);
			// A connected-clients service whose current client is this control makes GetFromClient
			// return the client's date.
			ATObjectFactory.Instance.ServerObjects.RegisterInstance(Fake<IConnectedClientsService>.Create("GetCurrentClientControl", control));
			Assert.Equal(clientDate, ATVersionDateContextResolver.GetFromClient());

			// The newer registration replaces the earlier one; with no current client the date
			// falls back to MinValue.
			ATObjectFactory.Instance.ServerObjects.RegisterInstance(Fake<IConnectedClientsService>.Create("GetCurrentClientControl", null));
			Assert.Equal(DateTime.MinValue, ATVersionDateContextResolver.GetFromClient());
		}

		/// <summary>
		/// An object of interface T whose one member a_member returns a_result.
		/// </summary>
		private class Fake<T> : RealProxy
		{
			/// <summary>
			/// Name of the one member the proxy answers; property getters arrive as get_ followed
			/// by the property name.
			/// </summary>
			private readonly string m_member;
			private readonly object m_result;

			/// <summary>
			/// RealProxy needs the interface type to build a transparent proxy that implements T.
			/// </summary>
			private Fake(string a_member, object a_result) : base(typeof(T))
			{
				m_member = a_member;
				m_result = a_result;
			}

			public static T Create(string a_member, object a_result)
			{
				// Callers get the transparent proxy, and each call on it arrives in Invoke as a
				// message.
				return (T)new Fake<T>(a_member, a_result).GetTransparentProxy();
			}

			public override IMessage Invoke(IMessage a_message)
			{
				IMethodCallMessage call = (IMethodCallMessage)a_message;
				if (call.MethodName != m_member)
					return new ReturnMessage(new NotSupportedException(call.MethodName), call);
				// Returns m_result with no out arguments; a null result comes back as null.
				return new ReturnMessage(m_result, null, 0, call.LogicalCallContext, call);
			}
		}
	}
}
