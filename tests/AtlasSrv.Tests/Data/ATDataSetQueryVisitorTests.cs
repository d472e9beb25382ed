/*
 * Checks that ATDataSetQueryVisitor turns ATQuery filter and order trees into DataTable.Select
 * filter strings and sort strings. Each test builds a tree and lets an ATQuery pass the visitor
 * through it. It then reads the resulting string and runs that string against a four-row table, so
 * each filter is shown to be accepted by DataTable and to pick the expected rows. The column map
 * given to the visitor holds the same columns as the table, so a name left out of it shows how
 * unknown columns are handled.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;

using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Query;
using Xunit;

namespace CALBEREL.Atlas.Tests.Data
{
	/// <summary>
	/// DataTable filters and sort strings built from ATQuery trees.
	/// </summary>
	public class ATDataSetQueryVisitorTests
	{
		/// <summary>
		/// The four rows give the filters a name with an apostrophe, two plain names and a DBNull
		/// name, with ages 20 to 50.
		/// </summary>
		private readonly DataTable m_table = new DataTable();
		/// <summary>
		/// Maps column name to DataColumn and is handed to every visitor; the unknown-column case
		/// relies on a name missing from it.
		/// </summary>
		private readonly Hashtable m_columns = new Hashtable();

		public ATDataSetQueryVisitorTests()
		{
			// Each column goes into both the table and the map, which keeps the two in step.
			foreach (DataColumn column in new[] { new DataColumn("Name", typeof(string)), new DataColumn("Age", typeof(int)) })
			{
				m_table.Columns.Add(column);
				m_columns[column.ColumnName] = column;
			}
			m_table.Rows.Add("O'Hara", 40);
			m_table.Rows.Add("Bob", 20);
			m_table.Rows.Add("Maria", 30);
			m_table.Rows.Add(DBNull.Value, 50);
		}

		/// <summary>
		/// The default false is the case-insensitive mode, whose expected strings show the values
		/// lowered.
		/// </summary>
		private string Filter(IATQueryElement a_filter, bool a_caseSensitive = false)
		{
			ATDataSetQueryVisitor visitor = new ATDataSetQueryVisitor(m_columns, a_caseSensitive);
			new ATQuery(a_filter).ReceiveVisitor(visitor);
			return visitor.CreateQueryString();
		}

		private string[] Select(string a_filter)
		{
			// Returns the matching names sorted, with a null name shown as <null>, so the
			// assertions do not depend on row order.
			return m_table.Select(a_filter).Select(r => r["Name"] as string ?? "<null>").OrderBy(n => n).ToArray();
		}

		[Fact]
		public void EqualWithoutCaseQuotesAndLowers()
		{
			string filter = Filter(new ATQueryElementEqual("Name", "O'Hara"));

			// The apostrophe is doubled for the filter syntax and the value is lowered; the row
			// still matches because DataTable comparisons ignore case by default.
			Assert.Equal("Name = 'o''hara'", filter);
			Assert.Equal(new[] { "O'Hara" }, Select(filter));
			Assert.Equal("Name = 'O''Hara'", Filter(new ATQueryElementEqual("Name", "O'Hara"), true));
			// A column that is not in the map yields 1=0, a filter that matches no row.
			Assert.Equal("1=0", Filter(new ATQueryElementEqual("Unknown", "x")));

			// numbers are written as the filter reads them, whatever the culture
			CultureInfo l_culture = Thread.CurrentThread.CurrentCulture;
			// Under a culture that writes a comma as its decimal separator, 30.5 must still come
			// out with a point, or the filter text would not parse as intended.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				filter = Filter(new ATQueryElementLess("Age", 30.5));
				Assert.Equal("Age < 30.5", filter);
				// Ages 20 and 30 are below 30.5, while 40 and 50 are not.
				Assert.Equal(new[] { "Bob", "Maria" }, Select(filter));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = l_culture;
			}
		}

		[Fact]
		public void AndOrNotAndSubstringsCombine()
		{
			string filter = Filter(new ATQueryElementAnd(
				new ATQueryElementOr(new ATQueryElementLess("Age", 35), new ATQueryElementSubstring("Name", "o'", null, null)),
				new ATQueryElementNot(new ATQueryElementEqual("Name", "Bob"))));

			// Trace: Age < 35 picks the rows aged 20 and 30, the LIKE picks the apostrophe name,
			// and NOT then drops the row whose name equals the compared value, which leaves two
			// names.
			Assert.Equal("( ( Age < 35 OR Name LIKE 'o''%' ) AND NOT (Name = 'bob') )", filter);
			Assert.Equal(new[] { "Maria", "O'Hara" }, Select(filter));

			// a negated AND becomes an OR of negated operands
			filter = Filter(new ATQueryElementNot(new ATQueryElementAnd(new ATQueryElementGreaterOrEqual("Age", 30), new ATQueryElementSubstring("Name", null, new[] { "ar" }, null))));
			Assert.Equal("( NOT (Age >= 30) OR NOT (Name LIKE '%ar%') )", filter);
			// Only the row aged 20 is under 30. The other two named rows contain ar when case is
			// ignored, and the null-name row is not selected either.
			Assert.Equal(new[] { "Bob" }, Select(filter));

			// a wildcard within a pattern is refused by the filter, so each part has its own LIKE
			filter = Filter(new ATQueryElementSubstring("Name", "ma", new[] { "r", "" }, "a"));
			// The empty middle part gets no LIKE of its own, and the remaining clauses are ANDed.
			// A name must start with ma, hold an r and end in a, which is true of one row.
			Assert.Equal("( Name LIKE 'ma%' AND Name LIKE '%r%' AND Name LIKE '%a' )", filter);
			Assert.Equal(new[] { "Maria" }, Select(filter));
			filter = Filter(new ATQueryElementNot(new ATQueryElementSubstring("Name", "b", null, "b")));
			// Negating a start and end pattern gives an OR of negated LIKEs, so only a name that
			// both starts and ends with b is dropped, along with the null row.
			Assert.Equal("( NOT (Name LIKE 'b%') OR NOT (Name LIKE '%b') )", filter);
			Assert.Equal(new[] { "Maria", "O'Hara" }, Select(filter));
		}

		[Fact]
		public void NullValueMatchesNullOrEmpty()
		{
			string filter = Filter(new ATQueryElementEqual("Name", null));
			// A null value matches a null or an empty string, so only the DBNull row is found.
			Assert.Equal("(Name IS NULL OR Name='')", filter);
			Assert.Equal(new[] { "<null>" }, Select(filter));

			filter = Filter(new ATQueryElementNot(new ATQueryElementEqual("Name", null)));
			// The negation wraps the whole OR, so every row with a non-empty name is found.
			Assert.Equal("(NOT (Name IS NULL OR Name=''))", filter);
			Assert.Equal(new[] { "Bob", "Maria", "O'Hara" }, Select(filter));
		}

		[Fact]
		public void SortingJoinsItsElements()
		{
			ATDataSetQueryVisitor visitor = new ATDataSetQueryVisitor(m_columns, false);
			// A query with no filter but one order element, and then a second order element
			// visited on its own, both add to the same visitor.
			new ATQuery(null, new ATQueryOrderElement("a", ATQueryOrderElement.enumOrderDirection.ascending)).ReceiveVisitor(visitor);
			new ATQueryOrderElement("b", ATQueryOrderElement.enumOrderDirection.descending).ReceiveVisitor(visitor);

			// Order elements are joined with a comma and a space, in the order they were visited.
			Assert.Equal("a ASC, b DESC", visitor.CreateQueryOrderString());
			// With no filter element the filter string is empty.
			Assert.Equal("", visitor.CreateQueryString());
			// A presence test has no filter form in this visitor and is refused with an exception.
			Assert.Throws<NotSupportedException>(() => Filter(new ATQueryElementPresent("Name")));
		}
	}
}
