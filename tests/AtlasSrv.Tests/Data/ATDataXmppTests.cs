/*
 * Tests the XMPP user table used by the address migration. It covers replacement lookups, lookups
 * by address and by guid, the XML output, refused duplicate input, and the migration steps up to
 * the database connection. Each test starts data services pointed at an unreachable main database,
 * so any real connection fails, and Dispose restarts them with an empty setting. The constructor
 * fills the user table with one user under one domain.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;

using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Data.XmppMigration;
using Xunit;

namespace CALBEREL.Atlas.Tests.Data
{
	/// <summary>
	/// The XMPP address lookup of the migration, and the migration up to its first connection.
	/// </summary>
	public class ATDataXmppTests : IDisposable
	{
		private readonly ATGuid m_guid = ATGuid.NewGuid();
		/// <summary>
		/// A fresh table is built for each test, since xUnit creates a new instance of the class
		/// for every test method.
		/// </summary>
		private readonly ATDataXmppUsers m_users = new ATDataXmppUsers();

		public ATDataXmppTests()
		{
			ATDataServicesTests.Start(ATDataServicesTests.UnreachableMain);
			m_users.InitFromExtern(new[] { new ATDataXmppUser(m_guid, "jdoe", "jdoe@example.test", "jdoe.new@example.test", "jdoe@example.test", "key", "John", "Doe") }, "example.test");
		}

		public void Dispose()
		{
			ATDataServicesTests.Start("");
		}

		[Fact]
		public void ReplacementKeepsTheFormOfTheAddress()
		{
			Assert.Equal((true, "jdoe.new@example.test"), m_users.FindXmppReplacement("jdoe@example.test"));
			Assert.Equal((true, "xmpp:jdoe.new@example.test"), m_users.FindXmppReplacement("xmpp:jdoe@example.test"));
			// An unknown address comes back unchanged, flagged false.
			Assert.Equal((false, "nobody@example.test"), m_users.FindXmppReplacement("nobody@example.test"));

			// a forced schema gives the new address as uri, whatever address is passed with the guid
			Assert.Equal((true, "xmpp:jdoe.new@example.test"), m_users.FindXmppReplacement("other@example.test", true, m_guid));
			// When false is passed, the address comes back as given and no replacement is
			// reported, even though the address is known.
			Assert.Equal((false, "xmpp:jdoe@example.test"), m_users.FindXmppReplacement("xmpp:jdoe@example.test", false));
		}

		[Fact]
		public void UsersAreFoundByAddressAndGuid()
		{
			// The lookup accepts the uri form and ignores case.
			ATDataXmppUser user = m_users.FindUserByXmpp("xmpp:JDoe@Example.test");
			Assert.Equal("jdoe", user.AccountName);
			Assert.Same(user, m_users.FindUserByGuid(m_guid.ToString()));
			Assert.Same(user, m_users.FindUserByGuid((Guid)m_guid));
			// A guid lookup given a value of another type finds nothing.
			Assert.Null(m_users.FindUserByGuid(42));
			Assert.Null(m_users.FindUserByXmpp("not an address"));

			string xml = m_users.ToXml();
			Assert.Contains("<AccountName>jdoe</AccountName>", xml);
			Assert.Contains("<XmppAddressNew>jdoe.new@example.test</XmppAddressNew>", xml);
		}

		[Fact]
		public void DuplicateOldAddressFailsTheInit()
		{
			ATDataXmppUser second = new ATDataXmppUser(ATGuid.NewGuid(), "other", "JDOE@example.test", "x@example.test", "other@example.test", null, null, null);

			// The two entries differ only in the case of their old address, which still counts as
			// a duplicate.
			Assert.Throws<ATException>(() => m_users.InitFromExtern(new[] { m_users.FindUserByGuid(m_guid), second }, "example.test"));
			// A failed init leaves the table empty and marked as not initialized, rather than
			// partly filled.
			Assert.Empty(m_users.GetUsers());
			Assert.Equal("Not initialized", m_users.Diagnostic);
		}

		[Fact]
		public void MigrationRunsUntilTheConnection()
		{
			ATDataXmppResult validation = m_users.ValidateAllXmppAddresses();
			// Validation needs the database, and it reports the connection failure in its result
			// rather than throwing.
			Assert.False(validation.Success);
			Assert.IsType<ATDataDatabaseConnectionException>(validation.Error);

			using (ATDataXmppMigration migration = new ATDataXmppMigration())
			{
				ATDataXmppResult init = migration.Init(null, m_users);
				Assert.False(init.Success);
				Assert.IsType<ATDataDatabaseConnectionException>(init.Error);
				// A failed Init leaves Users unset, which is why Migrate then reports not
				// initialized.
				Assert.Null(migration.Users);

				ATDataXmppResult migrate = migration.Migrate();
				Assert.False(migrate.Success);
				Assert.Equal("migration error: not initialized.", migrate.Message);

				// a connection of the caller's is let go by Deinit too, so Init can follow
				ATDataConnection connection = (ATDataConnection)Activator.CreateInstance(typeof(ATDataConnection),
					BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new SqlConnection(), "Main" }, null);
				// The connection wraps an unopened SqlConnection built through the non-public
				// constructor, and Init still succeeds with it.
				Assert.True(migration.Init(connection, m_users).Success);
				migration.Deinit();
				Assert.True(migration.Init(connection, m_users).Success);
				Assert.Same(m_users, migration.Users);
			}
		}
	}
}
