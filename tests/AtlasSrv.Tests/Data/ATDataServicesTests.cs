/*
 * Tests ATDataServices on configurations handed to TestHost: reading the Main database attributes,
 * refusing a non-MSSQL type, running calls until the connection to a refusing port fails, the
 * health manager's count of pending database calls, and the text built from an exception chain.
 * Start restarts the host and drops what ATDataServices cached for Main, and Dispose restarts on
 * an empty configuration, so each test begins and ends without a cached database.
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Reflection;

using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.HealthManagement;
using Xunit;

namespace CALBEREL.Atlas.Tests.Data
{
	/// <summary>
	/// The database configuration from atlas.xml, and the SQL Server code up to its first
	/// connection (no SQL Server here: the configured port refuses).
	/// </summary>
	public class ATDataServicesTests : IDisposable
	{
		/// <summary>Main points at a port of this machine where no SQL Server listens.</summary>
		internal const string UnreachableMain = "<Databases><Main type=\"MSSQL\" connection=\"Server=localhost,1;Database=Atlas;Connect Timeout=2\" organisationDN=\"o=Organisation\" configurationDN=\"cn=Configuration\" databaseMigrationSQLTimeOut=\"120\"/></Databases>";

		/// <summary>Starts the host on a_configuration and drops what ATDataServices cached.</summary>
		internal static void Start(string a_configuration)
		{
			TestHost.Start(a_configuration);
			try
			{
				// Reset throws ATDataTypeNotSupportedException for a non-MSSQL type; the catch
				// lets Start serve such configurations too.
				ATDataServices.Reset(ATDataServices.MainDBIdentifier);
			}
			catch (ATDataTypeNotSupportedException)
			{
				// the caches are cleared before the type is checked
			}
		}

		public void Dispose()
		{
			Start("");
		}

		[Fact]
		public void ConfigurationOfMainHoldsEveryAttribute()
		{
			Start(UnreachableMain);

			Assert.Equal("MSSQL", ATDataServices.GetDatabaseType("Main"));
			StringDictionary configuration = ATDataServices.GetDatabaseConfiguration("Main");
			// All five attributes of the Main element, type and connection included, land in the
			// dictionary.
			Assert.Equal(5, configuration.Count);
			Assert.Equal("o=Organisation", configuration["organisationDN"]);
			Assert.Equal("120", configuration["databaseMigrationSQLTimeOut"]);
			// The name is read from Database=Atlas in the connection string.
			Assert.Equal("Atlas", ATDataServices.GetDatabaseName("Main"));

			// An identifier with no element throws, and the exception names that identifier.
			ATDataConfigurationFailureException missing = Assert.Throws<ATDataConfigurationFailureException>(() => ATDataServices.GetDatabaseConfiguration("Stats"));
			Assert.Equal("Stats", missing.DatabaseIdentifier);
		}

		[Fact]
		public void OtherDatabaseTypeIsNotSupported()
		{
			Start("<Databases><Main type=\"PGSQL\" connection=\"Host=localhost\"/></Databases>");

			Assert.Throws<ATDataTypeNotSupportedException>(() => ATDataServices.GetDBConnection("Main"));
			Exception error;
			// GetDBSchemaVersion does not throw: it returns Unknown and hands out the exception.
			Assert.Equal(ATDataServices.SchemaVersion.Unknown, ATDataServices.GetDBSchemaVersion(out error));
			Assert.IsType<ATDataTypeNotSupportedException>(error);
		}

		[Fact]
		public void VersionAndServerInfoRunUntilTheConnection()
		{
			Start(UnreachableMain);
			IATHealthManager healthManager = ATHealthManagementServices.GetHealthManager();
			long pending = healthManager.PendingDataBaseCalls;

			Assert.Throws<ATDataDatabaseConnectionException>(() => ATDataServices.GetVersion("Atlas.LogDBVersion"));
			// GetServerInfo gives null on the failed connection instead of throwing.
			Assert.Null(ATDataServices.GetServerInfo(1));
			Exception error;
			Assert.Equal(ATDataServices.SchemaVersion.Unknown, ATDataServices.GetDBSchemaVersion(out error));
			Assert.IsType<ATDataDatabaseConnectionException>(error);

			// the failed calls leave no pending database call behind
			Assert.Equal(pending, healthManager.PendingDataBaseCalls);
		}

		[Fact]
		public void DataAccessCountsPendingCallsAtTheHealthManager()
		{
			TestHost.Start();
			IATHealthManager healthManager = ATHealthManagementServices.GetHealthManager();
			// The constructor is not public, so reflection builds the connection around a
			// SqlConnection that this test never opens; only the access counting runs.
			ATDataConnection connection = (ATDataConnection)Activator.CreateInstance(typeof(ATDataConnection),
				BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new SqlConnection(), "Main" }, null);
			long pending = healthManager.PendingDataBaseCalls;

			using (connection.StartDataAccess())
			{
				Assert.Equal(pending + 1, healthManager.PendingDataBaseCalls);
			}
			Assert.Equal(pending, healthManager.PendingDataBaseCalls);

			// With false the access is created without counting; the second Start adds nothing, so
			// the count rises by one only.
			ATDataConnection.ATDataRunningAccess access = connection.StartDataAccess(false);
			Assert.Equal(pending, healthManager.PendingDataBaseCalls);
			access.Start();
			access.Start();
			Assert.Equal(pending + 1, healthManager.PendingDataBaseCalls);
			access.Stop();
			access.Dispose();
			Assert.Equal(pending, healthManager.PendingDataBaseCalls);
		}

		[Fact]
		public void ExceptionMessageJoinsTwoInnerLevels()
		{
			Exception error = new Exception("A", new Exception("B", new Exception("C", new Exception("D"))));

			// Only the outer message and two inner levels appear, each inner one in parentheses,
			// so "D" is dropped; null gives an empty string.
			Assert.Equal("Exception: A (B) (C)", ATDataServices.GetExceptionMessage(error));
			Assert.Equal("Exception: A", ATDataServices.GetExceptionMessage(new Exception("A")));
			Assert.Equal("", ATDataServices.GetExceptionMessage(null));
		}
	}
}
