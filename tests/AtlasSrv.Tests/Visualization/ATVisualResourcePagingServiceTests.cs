/*
 * Checks the shared paging service singleton: paging a cached list, sorting it in place, and
 * dropping entries after the time to live. Each test adds its list under its own key and removes
 * it in finally, because the instance outlives the test.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;

using CALBEREL.Atlas.Visualization;
using Xunit;

namespace CALBEREL.Atlas.Tests.Visualization
{
	public class ATVisualResourcePagingServiceTests
	{
		/// <summary>
		/// A listed object numbered by its ID, with the attribute "Rest" (its number modulo 3).
		/// </summary>
		private class Item : IATVisualObject
		{
			public Item(int a_number)
			{
				Number = a_number;
			}

			public int Number { get; }

			public string ID
			{
				get { return Number.ToString(); }
			}

			public object GetAttribute(string a_attributeName)
			{
				// Rest is 0, 1 or 2, and any other attribute name gives null.
				return a_attributeName == "Rest" ? (object)(Number % 3) : null;
			}
		}

		private static int[] Numbers(ATVisualTransportContainer a_container)
		{
			return a_container.GetResources().Cast<Item>().Select(i => i.Number).ToArray();
		}

		private static ATVisualTransportContainer List(int a_count)
		{
			return new ATVisualTransportContainer(Enumerable.Range(0, a_count).Select(i => (IATVisualObject)new Item(i)));
		}

		[Fact]
		public void Pages_AreCopiesOfTheCachedList_WithThePageClamped()
		{
			ATVisualResourcePagingService l_service = ATVisualResourcePagingService.Instance;
			l_service.Add("k", List(25));
			try
			{
				ATVisualTransportContainer l_page = l_service["k", 2, 10];
				Assert.Equal(Enumerable.Range(10, 10), Numbers(l_page));
				// 25 items at 10 per page gives 3 pages, and the last page holds items 20 to 24.
				Assert.Equal(3, l_page.AvailablePages);
				Assert.Equal(2, l_page.SelectedPage);

				// Page 9 is past the end, so it is clamped to page 3.
				l_page = l_service["k", 9, 10];
				Assert.Equal(3, l_page.SelectedPage);
				Assert.Equal(Enumerable.Range(20, 5), Numbers(l_page));

				// Items with IDs "0" and "1" are left out before paging, so page 1 starts at 2.
				// The cached count stays 25.
				l_page = l_service["k", 1, 10, new StringCollection { "0", "1" }];
				Assert.Equal(Enumerable.Range(2, 10), Numbers(l_page));
				Assert.Equal(25, l_service.GetNumberOfItems("k"));
				Assert.Null(l_service["unknown", 1, 10]);
			}
			finally
			{
				l_service.Remove("k");
			}
		}

		[Fact]
		public void SortByAttributes_ReordersTheCachedList_StablyByEachKey()
		{
			ATVisualResourcePagingService l_service = ATVisualResourcePagingService.Instance;
			l_service.Add("s", List(6));
			try
			{
				l_service.SortByAttributes("s", new ATVisualPagingInformation(new ATVisualPagingColumnSortingInfos { new ATVisualPagingColumnSortingInfo("Rest", false) }));
				// With the flag false the order is descending by Rest: 2 and 5 first, then 1 and
				// 4, then 0 and 3, each pair kept in its original order.
				Assert.Equal(new[] { 2, 5, 1, 4, 0, 3 }, Numbers(l_service["s"]));
			}
			finally
			{
				l_service.Remove("s");
			}
		}

		[Fact]
		public void EntriesUnusedPastANewTimeToLive_AreDropped()
		{
			ATVisualResourcePagingService l_service = ATVisualResourcePagingService.Instance;
			TimeSpan l_ttl = l_service.TTL;
			l_service.Add("old", List(3));
			try
			{
				// After the TTL is lowered, the loop polls every 20 ms until the entry is gone,
				// giving up after 5 s.
				l_service.TTL = TimeSpan.FromMilliseconds(100);
				DateTime l_end = DateTime.UtcNow.AddSeconds(5);
				while (l_service.Contains("old") && DateTime.UtcNow < l_end)
					Thread.Sleep(20);
				Assert.False(l_service.Contains("old"));
			}
			finally
			{
				// Restoring the old TTL matters because the other tests use the same singleton.
				l_service.TTL = l_ttl;
				l_service.Remove("old");
			}
		}
	}
}
