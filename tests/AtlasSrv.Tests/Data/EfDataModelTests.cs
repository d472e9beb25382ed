/*
 * Exercises the Entity Framework data model without a database. It covers the SQL text of a
 * full-text query, context initialization against an unreachable server and database time values.
 * It also covers the logic of several entities built in memory: roster group order repair, journal
 * values taken from a call record, do-not-disturb windows, journal contact extra data, and the
 * mapping between roster groups and contact list groups. Contexts and connections are created
 * through non-public constructors by reflection. The test that needs data services points them at
 * an unreachable main database and resets them in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

using CALBEREL.Atlas.ContactList;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.EfDataModel;
using CALBEREL.Atlas.Telephony;
using Xunit;

namespace CALBEREL.Atlas.Tests.Data
{
	/// <summary>
	/// The data context and its helpers without a server, and the logic of the entities.
	/// </summary>
	public class EfDataModelTests
	{
		[Fact]
		public void FulltextQueryText()
		{
			// The non-public constructor yields a context with no connection, which is enough to
			// build query text.
			using (EfDbContext context = (EfDbContext)Activator.CreateInstance(typeof(EfDbContext), true))
			{
				// The search text holds two words split by two spaces, and the word with a leading
				// minus becomes an exclusion.
				DbSqlQuery<EfUserContact> query = context.DsUserContacts.EmBuildQueryFulltext("Mei  -Schulz", new[] { "DisplayName", "Company" }, 10, "DisplayName");

				// Each included word must match at least one column and each excluded word must
				// match none, and the two groups are ANDed. TOP and ORDER BY appear only because a
				// count and an order were passed, as the shorter query below shows.
				Assert.Equal("SELECT TOP 10 * FROM [EfUserContact] WHERE (([DisplayName] LIKE @0 OR [Company] LIKE @0)) AND (([DisplayName] NOT LIKE @1 AND [Company] NOT LIKE @1)) ORDER BY DisplayName", query.ToString());
				object internalQuery = typeof(DbSqlQuery<EfUserContact>).GetProperty("InternalQuery", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(query);
				object[] parameters = (object[])internalQuery.GetType().GetProperty("Parameters").GetValue(internalQuery);
				// The parameters are read through non-public properties. Each word is wrapped in
				// percent signs and the minus is dropped.
				Assert.Equal(new[] { "%Mei%", "%Schulz%" }, parameters.Cast<SqlParameter>().Select(p => (string)p.Value));

				Assert.Equal("SELECT * FROM [EfUserContact] WHERE ([Name] LIKE @0)", context.DsUserContacts.EmBuildQueryFulltext("x", new[] { "Name" }).ToString());
			}
		}

		[Fact]
		public void ContextNeedsInitializeAndItsConnection()
		{
			ATDataServicesTests.Start(ATDataServicesTests.UnreachableMain);
			try
			{
				ATDataConnection connection = (ATDataConnection)Activator.CreateInstance(typeof(ATDataConnection),
					BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new SqlConnection("Server=localhost,1;Database=Atlas;Connect Timeout=2"), "Main" }, null);

				// Create throws NotSupportedException here, before any Initialize has succeeded.
				Assert.Throws<NotSupportedException>(() => EfDbContext.Create(connection));
				Assert.Throws<ArgumentNullException>(() => EfDbContext.Initialize(null));
				// the migration to the latest version fails at its first connection
				Exception error = Record.Exception(() => EfDbContext.Initialize(connection));
				// The SqlException can be wrapped in several layers, so the inner exceptions are
				// walked until one is found.
				while (error != null && !(error is SqlException))
				{
					error = error.InnerException;
				}
				Assert.IsType<SqlException>(error);
				// A failed Initialize leaves the context marked as not initialized.
				Assert.False(EfDbContext.IsInitialized);
			}
			finally
			{
				ATDataServicesTests.Start("");
			}
		}

		[Fact]
		public void TimesOfTheDatabase()
		{
			DateTime now = EfDbContext.UtcNowDb;
			Assert.Equal(DateTimeKind.Utc, now.Kind);
			// Database time is rounded to ten milliseconds and carries no ticks below a
			// millisecond.
			Assert.Equal(0, now.Millisecond % 10);
			Assert.Equal(0, now.Ticks % TimeSpan.TicksPerMillisecond);
			Assert.True((DateTime.UtcNow - now).TotalSeconds < 5);

			Assert.Equal("2020-01-02 03:04:05Z120007", EfDbContext.GetTimestamp(new DateTime(2020, 1, 2, 3, 4, 5, 120, DateTimeKind.Utc), 7));

			DateTime created = new DateTime(2021, 5, 6, 7, 8, 9, DateTimeKind.Utc);
			// Setting both stamps at once makes Created and Modified equal; later updates move
			// only Modified.
			EfATCMeetingRoom room = new EfATCMeetingRoom().EmSetCreatedAndLastModified(created);
			Assert.Equal(created, room.Created);
			Assert.Equal(created, room.Modified);
			room.EmSetLastModified(created.AddDays(1));
			Assert.Equal(created, room.Created);
			Assert.Equal(created.AddDays(1), room.Modified);
			Assert.Equal(0, room.EmSetLastModifiedUtcNow().Modified.Millisecond % 10);
		}

		[Fact]
		public void DefaultRosterGroupsAndTheirOrder()
		{
			Guid defaultGroup = Guid.NewGuid(), favourites = Guid.NewGuid();
			EfUserProxy user = new EfUserProxy(Guid.NewGuid());
			user.InitDefaultRosterGroups(defaultGroup, favourites);

			// A new user gets exactly two groups, and both order lists start with the default
			// group, then favourites.
			Assert.Equal(new[] { "Default", "Favourites" }, user.RosterGroups.Select(g => g.Name));
			Assert.Equal(new[] { defaultGroup, favourites }, user.RosterGroupOrderList);
			Assert.Equal(new[] { defaultGroup, favourites }, user.TeamGroupOrderList);

			// a deleted group leaves the order, a new server group is appended
			Guid deleted = Guid.NewGuid(), server = Guid.NewGuid();
			List<Guid> order = new List<Guid> { deleted, favourites, defaultGroup, favourites };
			// Trace: the guid that is neither a group nor a server group is dropped and the
			// repeated favourites is kept once, at its first place. The server group missing from
			// the list is appended, which gives favourites, default, server.
			user.CheckAndRepairGroupOrder(ref order, new HashSet<Guid> { server });
			Assert.Equal(new[] { favourites, defaultGroup, server }, order);
			// The repaired list is also written back as the user's stored order.
			Assert.Equal(EfUserProxy.BuildRosterGroupOrder(order), user.RosterGroupOrder);

			// with a server order, a missing server group goes right after its predecessor
			Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid(), d = Guid.NewGuid();
			order = new List<Guid> { defaultGroup, favourites, a, c };
			// Trace: b is missing, and its predecessor in the server order is a, so it goes right
			// after a. d is not in the server set and stays out, giving default, favourites, a, b,
			// c.
			user.CheckAndRepairGroupOrder(ref order, new HashSet<Guid> { a, b, c }, new List<Guid> { a, b, c, d });
			Assert.Equal(new[] { defaultGroup, favourites, a, b, c }, order);
		}

		[Fact]
		public void SecondsConnectedAndTheCallState()
		{
			EfJournalEntry entry = new EfJournalEntry(Guid.NewGuid(), EfComTypeEnum.Telephone);
			// A zero duration with false leaves no value at all.
			entry.SetSecondsConnected(TimeSpan.Zero, false);
			Assert.Null(entry.SecondsConnected);
			entry.ComState = (int)ATComStateEnum.RedirectedNoConnection;
			// 90.6 seconds rounds to 91. With true passed, a state of redirected with no
			// connection becomes plain redirected.
			entry.SetSecondsConnected(TimeSpan.FromSeconds(90.6), true);
			Assert.Equal(91, entry.SecondsConnected);
			Assert.Equal((int)ATComStateEnum.Redirected, entry.ComState);

			EfJournalEntry call = new EfJournalEntry(Guid.NewGuid(), EfComTypeEnum.Telephone);
			// Trace: connected at 10:00:05 and finished at 10:01:00 gives 55 seconds. The line
			// number becomes a tel: uri and the flags set incoming and a local origin. A redirect
			// on no reply with a talking state gives the was-connected state.
			call.SetValuesFromCallSerial(new ATTCallSerial
			{
				LineAddressNumber = new ATTCallNumber("+4989123"),
				TimeStarted = new DateTime(2024, 1, 1, 10, 0, 0),
				TimeConnected = new DateTime(2024, 1, 1, 10, 0, 5),
				TimeFinished = new DateTime(2024, 1, 1, 10, 1, 0),
				Flags = enumCallStateFlags.IncomingCall | enumCallStateFlags.PartnerIsLocal | enumCallStateFlags.RedirectOnNoReply,
				StateHistory = ATCallStateFlags.TalkingStateChanged
			});
			Assert.Equal("tel:+4989123", call.UserComId);
			Assert.Equal(55, call.SecondsConnected);
			Assert.True(call.IncomingCall);
			Assert.Equal((int)EfComOriginEnum.Local, call.PartnerOrigin);
			Assert.Equal((int)ATComStateEnum.RedirectOnNoReplyWasConnected, call.ComState);

			call.CallSerial = new ATTCallSerial { LineAddressNumber = new ATTCallNumber("100") };
			// SerializeCall stores CallSerial in the entry, and DeserializeCall reads it back.
			call.SerializeCall();
			Assert.Equal("100", call.DeserializeCall().LineAddressNumber.Number);
		}

		[Fact]
		public void DoNotDisturbIsActiveFromInclusiveUntilExclusive()
		{
			DateTime from = new DateTime(2024, 1, 1, 8, 0, 0, DateTimeKind.Utc);
			EfUserPushNotificationDoNotDisturbUntil rule = new EfUserPushNotificationDoNotDisturbUntil { FromTimestamp = from, UntilTimestamp = from.AddHours(2) };

			// From is inclusive and until is exclusive; with no from, the window has no start.
			Assert.True(rule.IsActive(from));
			Assert.False(rule.IsActive(from.AddMinutes(-1)));
			Assert.False(rule.IsActive(from.AddHours(2)));
			rule.FromTimestamp = null;
			Assert.True(rule.IsActive(from.AddMinutes(-1)));
		}

		[Fact]
		public void JournalContactRefIdExtraDataAndValues()
		{
			EfJournalContact contact = new EfJournalContact(Guid.NewGuid());
			Assert.Null(contact.RefIdIndex);
			contact.RefId = "abc";
			// the value that the stored rows hold, whatever the runtime
			Assert.Equal(1099313834, contact.RefIdIndex);
			// Blank text counts as no reference, so the index is cleared.
			contact.RefId = " ";
			Assert.Null(contact.RefIdIndex);

			contact.DisplayName = "Mei";
			contact.AddExtraData("A1", "S1", "CRM");
			Assert.NotNull(contact.ExtraData);

			EfJournalContact copy = new EfJournalContact(Guid.NewGuid());
			// SetValues copies the extra data, so the copy compares equal.
			copy.SetValues(contact);
			Assert.Equal(contact.ExtraData, copy.ExtraData);
			Assert.True(copy.IsEqual(contact));

			EfJournalContact loaded = new EfJournalContact(Guid.NewGuid()) { DisplayName = "Mei", ExtraData = copy.ExtraData, RefId = " " };
			// Raw extra data alone does not make IsEqual true; the entries compare equal only
			// after the data is deserialized.
			Assert.False(loaded.IsEqual(contact));
			loaded.DeserializeExtraData();
			Assert.True(loaded.IsEqual(contact));
			Assert.Equal("CRM", loaded.JournalContactExtraData.DataSource);
			contact.AddExtraData("A1", "S2", "CRM");
			// Changing the second value on the source makes the two differ again.
			Assert.False(loaded.IsEqual(contact));
		}

		[Fact]
		public void RosterGroupToClsGroupAndBack()
		{
			Guid id = Guid.NewGuid(), view = Guid.NewGuid(), first = Guid.NewGuid(), second = Guid.NewGuid();
			CLSGroup group = new CLSGroup(id, "Team", CLSGroup.Feature.DialGroup, null)
			{
				TeamContactSortOrder = CLSContactSortOrder.PositionAndDepartment,
				TeamDisplayOptions = CLSDisplayOptions.MissingXmppAccounts,
				ViewReference = view,
				ContactInfo = new List<CLSGroupContactInfo> { new CLSGroupContactInfo(first), new CLSGroupContactInfo(second) }
			};

			// The dial group feature maps to the matching roster flag.
			EfRosterGroup rosterGroup = new EfRosterGroup(group);
			Assert.Equal(EfRosterGroupFlagEnum.DialGroup, rosterGroup.Flags);

			EfUserProxy user = new EfUserProxy(Guid.NewGuid()) { GuidRosterGroupDefault = id };
			// The user's default group guid equals this group's id, so the fixed default feature
			// is added on the way back. The given name replaces the name only in the result.
			CLSGroup back = rosterGroup.ToClsGroup(user, null, "Renamed");
			Assert.Equal(CLSGroup.Feature.DialGroup | CLSGroup.Feature.FixedGroupDefault, back.Features);
			Assert.Equal("Renamed", back.Name);
			Assert.Equal("Team", rosterGroup.Name);
			Assert.Equal(CLSContactSortOrder.PositionAndDepartment, back.TeamContactSortOrder);
			Assert.Equal(CLSDisplayOptions.MissingXmppAccounts, back.TeamDisplayOptions);
			Assert.Equal(view, back.ViewReference);
			Assert.Equal(new[] { first, second }, back.ContactInfo.Select(c => c.ContactId));
		}
	}
}
