using System;
using System.Collections.Generic;
using System.Linq;

namespace CALBEREL.Atlas.Performance.Void
{
    /// <summary>
    /// Void implementation of tagged performance counter for platforms where performance counters
    /// are not supported or available. All operations are no-ops.
    /// </summary>
    public class VoidTaggedPerformanceCounter : ITaggedPerformanceCounter
    {
        private readonly KeyValuePair<string, object>[] _tags;

        public VoidTaggedPerformanceCounter(
            string category, 
            string name,
            IReadOnlyCollection<KeyValuePair<string, object>>? tags)
        {
            Name = name;
            Category = category;
            // Copies the tags into a new array, so later changes to the caller's collection do not
            // show here; null gives an empty set.
            _tags = tags?.ToArray() ?? Array.Empty<KeyValuePair<string, object>>();
        }

        public string Name { get; }

        public string Category { get; }

        public int Value => 0;

        public IReadOnlyCollection<KeyValuePair<string, object>> Tags => _tags;

        public void Set(int value)
        {
            // No-op on void platforms
        }

        public void ChangeBy(int value)
        {
            // No-op on void platforms
        }

        public void ChangeBase(int value)
        {
            // No-op on void platforms
        }

        public ITaggedPerformanceCounter WithTag(string key, object value)
        {
            // Unlike the Windows template, this returns a new object on every call, keeps the
            // existing tags and does no key check or name generation.
            var newTags = _tags.Append(new KeyValuePair<string, object>(key, value)).ToArray();
            return new VoidTaggedPerformanceCounter(Category, Name, newTags);
        }

        public ITaggedPerformanceCounter WithTags(params KeyValuePair<string, object>[] tags)
        {
            // Null or empty tags return the same instance, which matches the Windows template.
            if (tags == null || tags.Length == 0)
                return this;

            var newTags = _tags.Concat(tags).ToArray();
            return new VoidTaggedPerformanceCounter(Category, Name, newTags);
        }

        public void Dispose()
        {
            // Nothing to dispose on void platforms
        }
    }
}
