/*
 * Tests performance counters from the platform counter system and from the void system, whose
 * counters accept changes but read zero. The platform system is created by CreateCounterSystem and
 * disposed after use. Counter sets are registered by type, here ExamplePerformanceCounters, and
 * tagged instances are picked with key-value pairs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using CALBEREL.Atlas.Performance;
using CALBEREL.Atlas.Performance.Void;
using Xunit;

namespace CALBEREL.Atlas.Tests.Performance
{
	/// <summary>
	/// Performance counters of the platform's counter system (Mono's here) and of the void system.
	/// </summary>
	public class PerformanceCounterTests
	{
		private static KeyValuePair<string, object> Tag(string a_key, object a_value)
		{
			return new KeyValuePair<string, object>(a_key, a_value);
		}

		[Fact]
		public void RegisteredCountersCountAndReset()
		{
			using (PerformanceCounterSystem l_system = PerformanceCounterSystem.CreateCounterSystem())
			{
				ExamplePerformanceCounters l_counters = l_system.RegisterCounters<ExamplePerformanceCounters>();
				// Resets first so the sum below starts at zero: 5 + 2 = 7.
				l_counters.ResetAll();

				l_counters.TotalRequests.ChangeBy(5);
				l_counters.TotalRequests.ChangeBy(2);
				Assert.Equal(7, l_counters.TotalRequests.Value);

				l_counters.ResetAll();
				Assert.Equal(0, l_counters.TotalRequests.Value);
			}
		}

		[Fact]
		public void VoidCountersAlwaysReadZero()
		{
			ExamplePerformanceCounters l_counters = new VoidPerformanceCounterSystem().RegisterCounters<ExamplePerformanceCounters>();

			l_counters.TotalRequests.Set(3);
			// Tagged instances of the void system also ignore changes.
			l_counters.RequestRate.WithTag("method", "GET").ChangeBy(4);

			Assert.Equal(0, l_counters.TotalRequests.Value);
			Assert.Equal(0, l_counters.RequestRate.WithTag("method", "GET").Value);
		}

		[Fact]
		public void TagsNameTheirInstance()
		{
			MethodInfo l_generate = typeof(PerformanceCounterSystem).Assembly
				.GetType("CALBEREL.Atlas.Performance.Helpers.TagHelper")
				.GetMethod("GenerateInstanceName", BindingFlags.Public | BindingFlags.Static);

			// Tags are sorted by key and joined as key:value with |, and the slashes in the value
			// become underscores.
			Assert.Equal("endpoint:_api_users|method:GET|status:200",
				l_generate.Invoke(null, new object[] { new[] { Tag("status", 200), Tag("method", "GET"), Tag("endpoint", "/api/users") } }));
		}

		[Fact]
		public void TagSetsWithEqualHashStayApart()
		{
			using (PerformanceCounterSystem l_system = PerformanceCounterSystem.CreateCounterSystem())
			{
				ExamplePerformanceCounters l_counters = l_system.RegisterCounters<ExamplePerformanceCounters>();

				// Both sets give the same 32-bit hash of keys and values.
				ITaggedPerformanceCounter l_first = l_counters.ActiveConnections.WithTags(Tag("a", 0), Tag("b", 961));
				ITaggedPerformanceCounter l_second = l_counters.ActiveConnections.WithTags(Tag("a", 1), Tag("b", 0));

				// Different tag sets give different instances even when their hashes collide, and
				// the second instance keeps its own tags.
				Assert.NotSame(l_first, l_second);
				Assert.Equal(new[] { Tag("a", 1), Tag("b", 0) }, l_second.Tags);
			}
		}
	}
}
