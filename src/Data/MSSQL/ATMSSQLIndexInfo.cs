/*
 * Describes one SQL Server index and turns it into T-SQL text. Each constructor fills a different
 * subset of the public fields, and every flag it leaves out stays false. GetCreateIndexSQLString
 * assembles a CREATE INDEX statement from all the fields. The disable and rebuild methods use only
 * the name and the table or view. HasColumn checks the key columns against a set of column
 * descriptions, so a missing column can be reported by name before the statement is built.
 */
using Microsoft.Extensions.Logging.Abstractions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

namespace CALBEREL.Atlas.Data.MSSQL
{
	// // https://docs.microsoft.com/en-us/sql/t-sql/statements/create-index-transact-sql
	// CREATE [ UNIQUE ] [ CLUSTERED | NONCLUSTERED ] INDEX index_name 
	// ON <object> ( column [ ASC | DESC ] [ ,...n ] )
	// [ INCLUDE ( column_name [ ,...n ] ) ]
	// [ WITH ( <relational_index_option> [ ,...n ] ) ]
	// [ ; ]
	public class ATMSSQLIndexInfo
	{
		public bool m_unique;
		/// <summary>
		/// No constructor sets this field, nor the drop-existing, statistics and tempdb flags, so
		/// they must be assigned directly after construction. When left false, the statement says
		/// NONCLUSTERED.
		/// </summary>
		public bool m_clustered;
		public string m_name;
		public string m_tableORview;
        public ATMSSQLIndexInfoElement[] m_elements;
		public bool m_padIndex;
		public bool m_withFillfactor;
		/// <summary>
		/// Written into the statement only when m_withFillfactor is true; otherwise this value is
		/// ignored.
		/// </summary>
		public int m_fillfactor;
		public bool m_ignoreDupKey;
		public bool m_dropExisting;
		public bool m_statisticsNoRecompute;
		public bool m_sortInTempDB;
		public string[] m_nonkeyElements;
		/// <summary>
		/// When true, the CREATE statement is prefixed with a check against sys.indexes on this
		/// name and the OBJECT_ID of m_tableORview.
		/// </summary>
		public bool m_ifNotExist;      // specific for sql ( create if not exist )

		// simple
		public ATMSSQLIndexInfo( string a_name, string a_tableOrView, ATMSSQLIndexInfoElement[] a_elements, bool a_ifNotExist = false )
		{
			m_name = a_name;
			m_tableORview = a_tableOrView;
			m_elements = a_elements;
			m_ifNotExist = a_ifNotExist;
		}

		public ATMSSQLIndexInfo( string a_name, string a_tableOrView, bool a_unique, bool a_ignoreDupKey, ATMSSQLIndexInfoElement[] a_elements, bool a_ifNotExist = false )
		{
			m_name = a_name;
			m_tableORview = a_tableOrView;
			m_elements = a_elements;
			m_unique = a_unique;
			m_ignoreDupKey = a_ignoreDupKey;
			m_ifNotExist = a_ifNotExist;
		}

		// with non-key
		public ATMSSQLIndexInfo( string a_name, string a_tableOrView, ATMSSQLIndexInfoElement[] a_elements, string[] a_nonkeyElements, bool a_ifNotExist = false )
		{
			m_name = a_name;
			m_tableORview = a_tableOrView;
			m_elements = a_elements;
			m_nonkeyElements = a_nonkeyElements;
			m_ifNotExist = a_ifNotExist;
		}

		// with WITH options
		public ATMSSQLIndexInfo( string a_name, string a_tableOrView, bool a_padIndex, bool a_withFillfactor, int a_fillfactor, ATMSSQLIndexInfoElement[] a_elements, bool a_ifNotExist = false )
		{
			m_name = a_name;
			m_tableORview = a_tableOrView;
			m_padIndex = a_padIndex;
			m_withFillfactor = a_withFillfactor;
			m_fillfactor = a_fillfactor;
			m_elements = a_elements;
			m_ifNotExist = a_ifNotExist;
		}

		// with WITH options and with nonkey
		public ATMSSQLIndexInfo( string a_name, string a_tableOrView, bool a_padIndex, bool a_withFillfactor, int a_fillfactor, ATMSSQLIndexInfoElement[] a_elements, string[] a_nonkeyElements, bool a_ifNotExist = false )
		{
			m_name = a_name;
			m_tableORview = a_tableOrView;
			m_padIndex = a_padIndex;
			m_withFillfactor = a_withFillfactor;
			m_fillfactor = a_fillfactor;
			m_elements = a_elements;
			m_nonkeyElements = a_nonkeyElements;
			m_ifNotExist = a_ifNotExist;
		}

		/// <summary>
		/// Key columns are matched case-insensitively by lowering both sides, and the INCLUDE
		/// columns are not checked. A null or empty m_elements passes. On failure, a_sWrongColumn
		/// holds the first key column that was not found; with a null a_columninfos, that is the
		/// first key column.
		/// </summary>
		public bool HasColumn( ATMSSQLColumnInfo[] a_columninfos, ref string a_sWrongColumn )
		{
			if( m_elements == null )
				return true;

			foreach( var element in m_elements )
			{
				string sLowerColumn = element.m_column.ToLower();
				// Set before the lookup so that an early return leaves the failing column name
				// behind for the caller.
				a_sWrongColumn = element.m_column;
				if( a_columninfos == null )
					return false;
				bool bFound = false;
				foreach( var column in a_columninfos )
				{
					if( column.m_name.ToLower() == sLowerColumn )
					{
						bFound = true;
						break;
					}
				}
				if( !bFound )
					return false;
			}
			// Cleared on success, so the caller sees an empty name whenever the result is true.
			a_sWrongColumn = "";
			return true;
		}

		public class ATMSSQLIndexInfoElement
		{
			public string m_column;
			public bool m_asc;

			public ATMSSQLIndexInfoElement( string a_column, bool a_asc )
			{
				m_column = a_column;
				m_asc = a_asc;
			}
		}

		/// <summary>
		/// Example: index IX_A on T, keys Col1 ascending and Col2 descending, included column Col3,
		/// PAD_INDEX on and fill factor 80. The result is "CREATE NONCLUSTERED INDEX IX_A ON T (
		/// Col1 ASC, Col2 DESC ) INCLUDE ( Col3 )WITH ( PAD_INDEX = ON, FILLFACTOR = 80 );".
		/// </summary>
		public string GetCreateIndexSQLString()
		{
			StringBuilder sb = new StringBuilder();
			if( m_ifNotExist )
				sb.AppendFormat(
					"IF NOT EXISTS(SELECT * FROM sys.indexes WHERE Name='{0}' AND object_id=OBJECT_ID('{1}')) ", 
					m_name,
					m_tableORview );
			// create index
			sb.Append( "CREATE " );
			// unique
			if( m_unique )
				sb.Append( "UNIQUE " );
			// clustered;
			if( m_clustered )
				sb.Append( "CLUSTERED " );
			else
				sb.Append( "NONCLUSTERED " );

			// INDEX index_name ON <object> 
			sb.AppendFormat( "INDEX {0} ON {1} ( ", m_name, m_tableORview );
			// ( column [ ASC | DESC ] [ ,...n ] )
			bool bFirst = true;
			// bFirst puts the comma separator before every element except the first.
			foreach( var element in m_elements )
			{
				if( !bFirst )
					sb.Append( ", " );
				sb.Append( element.m_column );
				if( element.m_asc )
					sb.Append( " ASC" );
				else
					sb.Append( " DESC" );
				bFirst = false;
			}
			sb.Append( " )" );

			// [ INCLUDE ( column_name [ ,...n ] ) ]
			if( m_nonkeyElements != null && m_nonkeyElements.Length > 0 )
			{
				bFirst = true;
				sb.Append( " INCLUDE ( " );
				foreach( var nonkeyElement in m_nonkeyElements )
				{
					if( !bFirst )
						sb.Append( ", " );
					sb.Append( nonkeyElement );
					bFirst = false;
				}
				sb.Append( " )" );
			}

			// [ WITH ( <relational_index_option> [ ,...n ] ) ]
			// <relational_index_option> ::= 
			//    { PAD_INDEX | FILLFACTOR | IGNORE_DUP_KEY | STATISTICS_NORECOMPUTE | SORT_IN_TEMPDB | DROP_EXISTING }
			if( m_padIndex || m_withFillfactor || m_ignoreDupKey || m_dropExisting || m_statisticsNoRecompute || m_sortInTempDB )
			{
				// Options are always emitted in one fixed order, and only those that are switched
				// on appear. The whole WITH clause is left out when none are.
				bFirst = true;
				sb.Append( "WITH ( " );
				if( m_padIndex )
				{
					sb.Append( "PAD_INDEX = ON" );
					bFirst = false;
				}
				if( m_withFillfactor )
				{
					if( !bFirst )
						sb.Append( ", " );
					sb.AppendFormat( "FILLFACTOR = {0}",
						m_fillfactor );
					bFirst = false;
				}
				if( m_ignoreDupKey )
				{
					if( !bFirst )
						sb.Append( ", " );
					sb.Append( "IGNORE_DUP_KEY = ON" );
					bFirst = false;
				}
				if( m_dropExisting )
				{
					if( !bFirst )
						sb.Append( ", " );
					sb.Append( "DROP_EXISTING = ON" );
					bFirst = false;
				}
				if( m_statisticsNoRecompute )
				{
					if( !bFirst )
						sb.Append( ", " );
					sb.Append( "STATISTICS_NORECOMPUTE = ON" );
					bFirst = false;
				}
				if( m_sortInTempDB )
				{
					if( !bFirst )
						sb.Append( ", " );
					sb.Append( "SORT_IN_TEMPDB = ON" );
					bFirst = false;
				}
				sb.Append( " )" );
			}

			// The same terminator closes the statement whether or not the IF NOT EXISTS guard was
			// added.
			sb.Append( ";" );

			return sb.ToString();

		}

		//Example:
		//ALTER INDEX PK_Employee_OrganizationalLevel_JobTitle
		//ON HumanResources.Employee
		//DISABLE;
		public string GetDisableIndexSQLString()
		{
			// disable index
			return string.Format(
				"ALTER INDEX {0} ON {1} DISABLE;",
				m_name,
				m_tableORview );
		}

		/// <summary>
		/// Like the disable statement, this uses only the index name and the table or view, with no
		/// options.
		/// </summary>
		public string GetRebuildIndexSQLString()
		{
			return string.Format(
				"ALTER INDEX {0} ON {1} REBUILD;",
				m_name,
				m_tableORview );
		}
	};
}
