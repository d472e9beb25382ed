/*
 * Checks lookups and copying in the template unit collection, and lookup by name in the entry
 * collection. CreateUnits gives three units: two names start with Business.Template1, and only
 * Template1.A is marked default. Each test builds its own collections, so the tests share no
 * state.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

using CALBEREL.Atlas.Template;
using Xunit;

namespace CALBEREL.Atlas.Tests.Template
{
	public class ATTemplateUnitCollectionTests
	{
		/// <summary>
		/// The asserts below show the second constructor argument as Values[0] and the third as
		/// IsDefault().
		/// </summary>
		private static ATTemplateUnitCollection CreateUnits()
		{
			ATTemplateUnitCollection l_units = new ATTemplateUnitCollection();
			l_units.Add(new ATTemplateUnit("Business.Template1", "x", false, 1));
			l_units.Add(new ATTemplateUnit("Business.Template1.A", "a", true, 2));
			l_units.Add(new ATTemplateUnit("Business.Template2", "y", false, 1));
			return l_units;
		}

		[Fact]
		public void UnitsAreFoundByNameAndLeftMatch()
		{
			ATTemplateUnitCollection l_units = CreateUnits();

			// Business.Template2 does not start with Business.Template1, so only Template1 and
			// Template1.A match and the count is 2.
			ArrayList l_found = l_units.QueryLeftMatch("Business.Template1");
			Assert.Equal(2, l_found.Count);
			Assert.True(l_found.Contains(l_units["Business.Template1.A"]));
			Assert.False(l_found.Contains(l_units["Business.Template2"]));

			// the indexer ignores case, Contains does not
			Assert.Equal("a", l_units["business.template1.a"].Values[0]);
			Assert.True(l_units["Business.Template1.A"].IsDefault());
			Assert.True(l_units.Contains("Business.Template2"));
			Assert.False(l_units.Contains("business.template2"));
			Assert.Null(l_units["Business.Template3"]);

			// Casting to the non-generic IList lets a plain string reach Add, and the collection
			// rejects it instead of storing it.
			Assert.Throws<ArgumentException>(() => ((IList)l_units).Add("no unit"));
		}

		[Fact]
		public void DuplicateCopiesValuesWithNewGuids()
		{
			ATTemplateUnitCollection l_units = CreateUnits();
			// This unit has null values, which shows that Duplicate keeps null instead of making
			// an empty array.
			l_units.Add(new ATTemplateUnit(ATGuid.NewGuid(), "Business.NoValues", null, false, 1));
			ATTemplateUnitCollection l_copy = l_units.Duplicate();

			Assert.Equal(l_units.Count, l_copy.Count);
			for (int i = 0; i < l_units.Count; i++)
			{
				Assert.NotEqual(l_units[i].Guid, l_copy[i].Guid);
				Assert.Equal(l_units[i].UnitName, l_copy[i].UnitName);
				Assert.Equal(l_units[i].IsDefault(), l_copy[i].IsDefault());
				Assert.Equal(l_units[i].Department, l_copy[i].Department);
			}
			Assert.Null(l_copy["Business.NoValues"].Values);
			// Writing into the copy's array and then reading the original shows that the two do
			// not share values.
			l_copy["Business.Template1"].Values[0] = "changed";
			Assert.Equal("x", l_units["Business.Template1"].Values[0]);
		}

		[Fact]
		public void EntriesAreFoundByNameIgnoringCase()
		{
			ATTemplateEntryCollection l_entries = new ATTemplateEntryCollection();
			l_entries.Add(new ATTemplateListEntry("Business.Template1.A", "Template A", "Default"));
			// The key is matched against the display name, ignoring case, and not against the
			// path.
			Assert.Equal("Business.Template1.A", l_entries["template a"].Path);
			Assert.Null(l_entries["Template B"]);
			Assert.Throws<ArgumentException>(() => ((IList)l_entries).Add(new ATTemplateUnit("a", "b", false, 1)));
		}
	}
}
