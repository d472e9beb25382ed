/*
 * Runs one migration step: a parameterised SQL query, a callback that parses each row, and
 * optional table names that must exist first. Execute checks each listed table, then reads the
 * query on the caller's connection and transaction, passing every row to the callback. Update
 * commands the callback returns are queued and run only after the reader is disposed. Problems
 * inside Execute come back as a failed result rather than an exception, with counts of parsed rows
 * and finished updates.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace CALBEREL.Atlas.Data.XmppMigration {
	/// <summary>
	/// SQL query (with paramter), data and data parser delegate of migration item
	/// </summary>
	public sealed class ATDataXmppQuery {
		private readonly (string Name, object ParamValue)[] m_sqlQueryParams;
		private readonly Func<SqlDataReader, ATDataXmppQuery, (ATDataXmppResult Result, SqlCommand Command)> m_parserCallback;
		private readonly Log.IATLog Log;
		private readonly string[] m_verifyTables;

		[Flags]
		public enum MigrationType {
			Empty    = 0,
			User     = 1 << 0,
			Meeting  = 1 << 1,
			Journal  = 1 << 2,
			MultiChat = 1 << 3,
			IM       = 1 << 4,
			/// <summary>
			/// Sets all eight low bits, so it includes every defined flag.
			/// </summary>
			All = 0xFF
		}

		public ATDataXmppQuery(string a_name, string a_sqlQuery, MigrationType a_type,
			Func<SqlDataReader, ATDataXmppQuery, (ATDataXmppResult Result, SqlCommand Command)> a_parserCallback,
			IEnumerable<(string Name, object ParamValue)> a_sqlQueryParams = null,
			IEnumerable<string> a_verifyTables = null,
			string a_description = null, Log.IATLog a_log = null,
			object a_data = null) {

			Log = Atlas.Log.ATLogVerifier.Verify(a_log);

			// An empty or whitespace-only query is rejected with ArgumentNullException, the same
			// as null.
			if (string.IsNullOrWhiteSpace(a_sqlQuery)) {
				throw new ArgumentNullException(nameof(a_sqlQuery));
			}

			Name        = a_name ?? "Unknown";
			Type        = a_type;
			Description = a_description ?? string.Empty;
			SqlQuery    = a_sqlQuery;

			m_parserCallback = a_parserCallback ?? throw new ArgumentNullException(nameof(a_parserCallback));

			// ToArray copies the sequence, so later changes to the caller's collection have no
			// effect. Null leaves the field null, which CreateSqlQuery treats as no parameters.
			if (a_sqlQueryParams != null) {
				m_sqlQueryParams = a_sqlQueryParams.ToArray();
			}

			// Null means Execute checks no tables.
			if (a_verifyTables != null) {
				m_verifyTables = a_verifyTables.ToArray();
			}

			Data = a_data;
		}
		public override string ToString() {
			return $"ATDataXmppQuery({Name})";
		}

		public string        Name        { get; private set; }
		public MigrationType Type        { get; }
		public string        SqlQuery    { get; private set; }
		public string        Description { get; private set; }
		public object        Data        { get; private set; }

		public T GetData<T>() {
			// A direct cast, so Data of another type throws InvalidCastException, and null Data
			// with a non-nullable value type for T throws.
			return (T)Data;
		}

		public ATDataXmppResult Execute((SqlConnection Connection, SqlTransaction Transaction) a_connection) {
			if (a_connection.Connection == null) {
				return new ATDataXmppResult(false, "error: invalid arg (a_connection == null)");
			}

			SqlCommand reader  = null;
			SqlDataReader data = null;
			List<SqlCommand> updates = new List<SqlCommand>();
			int readerEntries = 0;

			try {
				if (m_verifyTables != null) {
					foreach (string tableName in m_verifyTables) {
						if (!TableExists(a_connection, tableName)) {
							// A missing table returns success, so this step is skipped without
							// failing the run.
							return new ATDataXmppResult(true, $"{this}: table '{tableName}' not found -> query skipped");
						}
					}
				}

				reader = CreateSqlQuery();

				if (reader == null) {
					return new ATDataXmppResult(false, "error: create sql command failed");
				}

				reader.Connection  = a_connection.Connection;
				reader.Transaction = a_connection.Transaction;

				data = reader.ExecuteReader();

				// read all lines
				while (data.Read()) {
					// The callback gets the reader on the current row and this query, so it can
					// reach Data through GetData.
					var (parserResult, updateCommand) = m_parserCallback(data, this);

					// Reading stops at the first rejected row, and none of the queued updates is
					// executed.
					if (!parserResult.Success) {
						return new ATDataXmppResult(false, $"error: parser failed: {parserResult.Message}",
						 $"{readerEntries} lines parsed, {updates.Count} updates queued", parserResult.Error);
					}

					// Counts only the rows the parser accepted.
					readerEntries++;
					if (updateCommand != null) {
						updates.Add(updateCommand);
					}
				}
			} catch (Exception ex) {
				Log.ERROR(() => $"{this}: {ex}");
				return new ATDataXmppResult(ex, $"{this}: execute query failed");
			} finally {
				ATCSServices.SafeDispose(data);
				ATCSServices.SafeDispose(reader);
			}

			// Updates start only after the finally block has disposed the reader, because a
			// connection without multiple active result sets cannot run a command while a reader
			// is open. For example, 3 rows where 2 callbacks return a command give "3 lines
			// parsed, 2 updates finished".
			try {
				// execute all update actions
				int updatesExecuted = 0;
				foreach (var cmd in updates) {
					var updateResult = ExecuteUpdateCommand(a_connection, cmd);

					// Stops at the first failed update. Updates that already ran stay applied
					// unless the caller rolls back the transaction.
					if (!updateResult.Success) {
						return new ATDataXmppResult(false, updateResult.Message,
						 $"{readerEntries} lines parsed, {updatesExecuted} updates of {updates.Count} finished", updateResult.Error);
					}
					else {
						updatesExecuted++;
					}
				}

				return new ATDataXmppResult(true, $"{this}: {readerEntries} lines parsed, {updatesExecuted} updates finished");
			} catch (Exception ex) {
				Log.ERROR(() => $"{this}: {ex}");
				return new ATDataXmppResult(ex, $"{this}: execute update failed");
			}
		}

		private ATDataXmppResult ExecuteUpdateCommand((SqlConnection Connection, SqlTransaction Transaction) a_connection, SqlCommand a_updateCommand) {
			if (a_updateCommand == null) {
				return new ATDataXmppResult(false, "error: invalid arg (a_connection == null)");
			}

			try {
				a_updateCommand.Connection  = a_connection.Connection;
				a_updateCommand.Transaction = a_connection.Transaction;

				a_updateCommand.ExecuteNonQuery();

				return ATDataXmppResult.SUCCEEDED;
			} catch (Exception ex) {
				Log.ERROR(() => $"{this}: {ex}");
				return new ATDataXmppResult(ex, $"{this}: execute update failed");
			}
			finally {
				// Each update command is disposed after its run, whether it succeeded or failed.
				ATCSServices.SafeDispose(a_updateCommand);
			}
		}

		private SqlCommand CreateSqlQuery() {
			try {
				var query = new SqlCommand(this.SqlQuery) {
					CommandTimeout = 0	// do not set off a time-out since some commands take quite a while
				};

				m_sqlQueryParams?.ForEach(x => query.Parameters.Add(new SqlParameter(x.Name, x.ParamValue)));

				return query;
			} catch (Exception ex) {
				Log.ERROR(() => $"{this}: {ex}");
			}

			return null;
		}

		private bool TableExists((SqlConnection Connection, SqlTransaction Transaction) a_connection, string a_tableName) {
			// OBJECT_ID with type 'U' matches only user tables. The 'true' or 'false' string it
			// returns is parsed by Convert.ToBoolean.
			string sql = "IF OBJECT_ID(@tableName, 'U') IS NOT NULL SELECT 'true' ELSE SELECT 'false'";

			var command = new SqlCommand(sql);
			try {
				// A null table name is sent as DBNull.
				command.Parameters.Add(new SqlParameter("@tableName", (object)a_tableName ?? DBNull.Value));
				command.Connection  = a_connection.Connection;
				command.Transaction = a_connection.Transaction;

				return Convert.ToBoolean(command.ExecuteScalar()); ;
			}
			finally {
				ATCSServices.SafeDispose(command);
			}
		}
	}
}
