using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Performance.Void
{
    /// <summary>
    /// Void implementation of performance counter for platforms where performance counters
    /// are not supported or available. All operations are no-ops.
    /// </summary>
    public class VoidPerformanceCounter : IPerformanceCounter
    {
        /// <summary>
        /// Name and category are kept only so that callers can still read them; nothing is ever
        /// recorded.
        /// </summary>
        public VoidPerformanceCounter(string category, string name)
        {
            Name = name;
            Category = category;
        }

        public string Name { get; }

        public string Category { get; }

        /// <summary>
        /// Always reads zero, whatever was passed to Set or ChangeBy.
        /// </summary>
        public int Value => 0;

        public void ChangeBy(int value)
        {
            // No-op on void platforms
        }

        public void ChangeBase(int value)
        {
            // No-op on void platforms
        }

        public void Set(int value)
        {
            // No-op on void platforms
        }

        public void Dispose()
        {
            // Nothing to dispose on void platforms
        }
    }

    /// <summary>
    /// Void implementation of PerformanceCounterSystem for platforms where performance counters
    /// are not supported or available. All operations are no-ops.
    /// </summary>
    public class VoidPerformanceCounterSystem : PerformanceCounterSystem
    {
        protected override void InitializeCounterGroup(PerformanceCounterDefinition definition)
        {
            // No-op on void platforms
        }

        protected override IPerformanceCounter InitializeCounter(
            PerformanceCounterDefinition definition, 
            PerformanceCounterAttribute counterData, 
            bool isTagged)
        {
            // Return appropriate void counter type
            IPerformanceCounter counter;
            // Tagged counters get a tagged void type so callers can still chain WithTag and
            // WithTags without checking the platform.
            if (isTagged)
            {
                // Starts with no tags, which matches the untagged Total of the Windows template.
                counter = new VoidTaggedPerformanceCounter(definition.CategoryName, counterData.CounterName, Array.Empty<KeyValuePair<string, object>>());
            }
            else
            {
                counter = new VoidPerformanceCounter(definition.CategoryName, counterData.CounterName);
            }

            return counter;
        }
    }
}
