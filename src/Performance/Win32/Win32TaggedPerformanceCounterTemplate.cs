using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CALBEREL.Atlas.Performance.Helpers;
using Microsoft.Extensions.Logging;

namespace CALBEREL.Atlas.Performance.Win32
{
    /// <summary>
    /// Template counter that manages multiple instances with different tags.
    /// Provides both total aggregation and individual instance tracking.
    /// Each unique tag combination gets its own Performance Counter instance in Windows.
    ///
    /// Thread-safe using ConcurrentDictionary.
    /// </summary>
    internal class Win32TaggedPerformanceCounterTemplate : ITaggedPerformanceCounter
    {
        private readonly PerformanceCounterDefinition _definition;
        private readonly string _category;
        private readonly string _name;
        private readonly Win32TaggedPerformanceCounter _totalInstance;

        // Thread-safe cache of tagged instances
        private readonly ConcurrentDictionary<string, Lazy<ITaggedPerformanceCounter>> _instances;

        // Track if this template has been disposed
        private bool _disposed;

        /// <summary>
        /// Gets the name of this performance counter
        /// </summary>
        public string Name => _name;

        /// <summary>
        /// Gets the category of this performance counter
        /// </summary>
        public string Category => _category;

        /// <summary>
        /// Gets the current value (delegated to Total instance)
        /// </summary>
        public int Value => _totalInstance.Value;

        /// <summary>
        /// Gets the tags (empty for template counter)
        /// </summary>
        public IReadOnlyCollection<KeyValuePair<string, object>> Tags => Array.Empty<KeyValuePair<string, object>>();

        /// <summary>
        /// Only the Total instance is created here; tagged instances are created on first WithTag
        /// or WithTags for their combination and are then reused.
        /// </summary>
        public Win32TaggedPerformanceCounterTemplate(
            PerformanceCounterDefinition definition,
            string category,
            string name)
        {
            // The definition is kept so that every tagged instance created later can be registered
            // with it through TrackInstance.
            _definition = definition ?? throw new ArgumentNullException(nameof(definition));
            _category = category ?? throw new ArgumentNullException(nameof(category));
            _name = name ?? throw new ArgumentNullException(nameof(name));

            // Create the "Total" aggregation instance
            _totalInstance = new Win32TaggedPerformanceCounter(category, name, Array.Empty<KeyValuePair<string, object>>());

            // Thread-safe cache of tagged instances
            _instances = new ConcurrentDictionary<string, Lazy<ITaggedPerformanceCounter>>();
        }

        /// <summary>
        /// Sets the value on the Total instance (aggregation).
        /// This allows using the counter without adding tags.
        /// </summary>
        public void Set(int value)
        {
            // The flag is set without a lock, so a call racing with Dispose can still reach the
            // Total instance after it has been disposed.
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounterTemplate),
                    $"Cannot modify counter '{Name}' after it has been disposed.");

            _totalInstance.Set(value);
        }

        /// <summary>
        /// Changes the value on the Total instance by a delta (aggregation).
        /// This allows using the counter without adding tags.
        /// </summary>
        public void ChangeBy(int value)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounterTemplate),
                    $"Cannot modify counter '{Name}' after it has been disposed.");

            _totalInstance.ChangeBy(value);
        }

        /// <summary>
        /// Changes the base value to avoid rounding errors
        /// </summary>
        public virtual void ChangeBase(int value)
        {
            // Always throws, whatever the value; the message names Win32AverageTimerCounter, not
            // this template.
            throw new NotSupportedException($"ChangeBase is not supported for {typeof(Win32AverageTimerCounter)}. Use Fraction counters if you want to change Base Value");
        }

        /// <summary>
        /// Gets or creates a tagged counter instance for a single key-value pair.
        /// Each unique tag combination gets its own Performance Counter instance.
        ///
        /// Thread-safe: Multiple threads can safely create and access instances.
        /// </summary>
        public ITaggedPerformanceCounter WithTag(string key, object value)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounterTemplate),
                    $"Cannot create tagged instance from disposed counter '{Name}'.");

            // Checked here so an empty key fails before a name is generated; GenerateInstanceName
            // would throw too, but only on a cache miss.
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentException("Tag key cannot be null or empty.", nameof(key));

            var tags = new[] { new KeyValuePair<string, object>(key, value) };
            // The instance name is the dictionary key, so any two tag sets that map to the same
            // name share a single counter instance.
            string instanceName = TagHelper.GenerateInstanceName(tags);

            // Get or create tagged instance thread-safely
            var lazyInstance = _instances.GetOrAdd(
                instanceName,
                _ => new Lazy<ITaggedPerformanceCounter>(() =>
                {
                    // Create actual tagged counter instance
                    var taggedInstance = new Win32TaggedPerformanceCounter(_category, _name, tags);

                    // Track this instance for counter data reset
                    _definition.TrackInstance(taggedInstance);

                    // The Lazy wrapper matters because GetOrAdd may run its factory on several
                    // threads at once. Only the stored Lazy is evaluated, so TrackInstance runs
                    // once per name.
                    return taggedInstance;
                }));

            // Returns the shared instance, not a new one; callers that dispose it affect every
            // other holder of the same tags.
            return lazyInstance.Value;
        }

        /// <summary>
        /// Gets or creates a tagged counter instance for multiple tags.
        /// Each unique combination of tags gets its own Performance Counter instance.
        /// Without tags, this template itself is returned.
        ///
        /// Thread-safe: Multiple threads can safely create and access instances.
        /// </summary>
        public ITaggedPerformanceCounter WithTags(params KeyValuePair<string, object>[] tags)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounterTemplate),
                    $"Cannot create tagged instance from disposed counter '{Name}'.");

            // With no tags, callers write to the Total instance through this template instead of
            // getting a separate "_Total" entry.
            if (tags == null || tags.Length == 0)
                return this;

            // The tags array is captured by the lazy factory, so a caller that changes the array
            // before the first Value read changes the created instance's tags.
            string instanceName = TagHelper.GenerateInstanceName(tags!);

            // Get or create tagged instance thread-safely
            var lazyInstance = _instances.GetOrAdd(
                instanceName,
                _ => new Lazy<ITaggedPerformanceCounter>(() =>
                {
                    // Create actual tagged counter instance
                    var taggedInstance = new Win32TaggedPerformanceCounter(_category, _name, tags);

                    // Track this instance for counter data reset
                    _definition.TrackInstance(taggedInstance);

                    return taggedInstance;
                }));

            return lazyInstance.Value;
        }

        /// <summary>
        /// Disposes the Total instance and clears the cache of tagged instances
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                // Clear only drops the cached references and does not dispose the tagged
                // instances; they are still registered with the definition through TrackInstance.
                _totalInstance?.Dispose();
                _instances.Clear();
                _disposed = true;
            }
        }
    }
}
