/*
 * Checks the SQL Server DDL strings that the column, constraint and index info classes build,
 * compared character for character with their exact spacing, and HasColumn's report of an index
 * column missing from a list of columns.
 */
using CALBEREL.Atlas.Data.MSSQL;
using Xunit;

namespace CALBEREL.Atlas.Tests.Data
{
	/// <summary>
	/// The SQL Server DDL text of columns, constraints and indexes.
	/// </summary>
	public class ATMSSQLInfoTests
	{
		[Fact]
		public void ColumnDefinition()
		{
			// The output shows what the flags after the type select: NULL or NOT NULL, IDENTITY(
			// 1, 1 ), and the named PRIMARY KEY constraint.
			Assert.Equal("DepartmentID INT IDENTITY( 1, 1 ) CONSTRAINT PK_DepartmentID PRIMARY KEY NOT NULL",
				new ATMSSQLColumnInfo("DepartmentID", "INT", false, true, true, "PK_DepartmentID").GetCreateTableColumnDefinitionString());
			// The three trailing arguments add a WITH clause with PAD_INDEX = ON and FILLFACTOR =
			// 80 to the key.
			Assert.Equal("Id INT CONSTRAINT PK_T PRIMARY KEY WITH (  PAD_INDEX = ON,  FILLFACTOR = 80 ) NOT NULL",
				new ATMSSQLColumnInfo("Id", "INT", false, false, true, "PK_T", true, true, 80).GetCreateTableColumnDefinitionString());
			Assert.Equal("UserGUID UNIQUEIDENTIFIER NULL",
				new ATMSSQLColumnInfo("UserGUID", "UNIQUEIDENTIFIER", true, false, false, null).GetAlterTableAddColumnDefinitionString());
		}

		[Fact]
		public void ConstraintAndIndexDefinitions()
		{
			// Each element's bool picks ASC or DESC; the string ends in a space.
			Assert.Equal("CONSTRAINT UQ_T UNIQUE ( A ASC, B DESC ) ",
				new ATMSSQLConstraintInfo("UQ_T", true, new[] { new ATMSSQLConstraintInfo.ATMSSQLConstraintInfoElement("A", true), new ATMSSQLConstraintInfo.ATMSSQLConstraintInfoElement("B", false) }).GetCreateTableConstraintDefinitionString());

			ATMSSQLIndexInfo registryIndex = new ATMSSQLIndexInfo("IDX_UserGUID", "RegistryDepartment", true, true, 90, new[] { new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("UserGUID", true) });
			Assert.Equal("CREATE NONCLUSTERED INDEX IDX_UserGUID ON RegistryDepartment ( UserGUID ASC )WITH ( PAD_INDEX = ON, FILLFACTOR = 90 );", registryIndex.GetCreateIndexSQLString());
			Assert.Equal("ALTER INDEX IDX_UserGUID ON RegistryDepartment DISABLE;", registryIndex.GetDisableIndexSQLString());

			ATMSSQLIndexInfo uniqueIndex = new ATMSSQLIndexInfo("IX", "T", true, true, new[] { new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("A", true), new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("B", false) }, true);
			// This index comes out UNIQUE, guarded by an IF NOT EXISTS on sys.indexes, with
			// IGNORE_DUP_KEY = ON as its only option.
			Assert.Equal("IF NOT EXISTS(SELECT * FROM sys.indexes WHERE Name='IX' AND object_id=OBJECT_ID('T')) CREATE UNIQUE NONCLUSTERED INDEX IX ON T ( A ASC, B DESC )WITH ( IGNORE_DUP_KEY = ON );", uniqueIndex.GetCreateIndexSQLString());

			ATMSSQLIndexInfo includeIndex = new ATMSSQLIndexInfo("IX2", "T", new[] { new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("A", false) }, new[] { "C", "D" });
			Assert.Equal("CREATE NONCLUSTERED INDEX IX2 ON T ( A DESC ) INCLUDE ( C, D );", includeIndex.GetCreateIndexSQLString());

			string wrongColumn = null;
			// HasColumn returns false and fills wrongColumn with the index column it reports; with
			// only "a" in the list the test expects B.
			Assert.False(uniqueIndex.HasColumn(new[] { new ATMSSQLColumnInfo("a", "INT", false, false, false, null) }, ref wrongColumn));
			Assert.Equal("B", wrongColumn);
		}
	}
}
