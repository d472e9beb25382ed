using CALBEREL.Atlas.Performance.Helpers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace CALBEREL.Atlas.Performance.Win32
{
    /// <summary>
    /// Win32 implementation of a tagged performance counter
    /// with dynamically generated instance names based on tags.
    /// </summary>
    internal class Win32TaggedPerformanceCounter : ITaggedPerformanceCounter
    {
        private readonly string _category;
        private readonly string _name;
        private readonly PerformanceCounter _windowsCounter;
        private readonly KeyValuePair<string, object>[] _tags;
        private readonly string _instanceName;
        /// <summary>
        /// Children are cached by their generated instance name, and Lazy makes concurrent GetOrAdd
        /// calls build a given child only once.
        /// </summary>
        private readonly ConcurrentDictionary<string, Lazy<ITaggedPerformanceCounter>> _childInstances;
        private bool _disposed = false;

        /// <summary>
        /// Name of the performance counter
        /// </summary>
        public string Name => _name;

        /// <summary>
        /// Name of the counter category
        /// </summary>
        public string Category => _category;

        /// <summary>
        /// Gets the current value of the counter.
        /// In Set operations this value may be negative, which doesn't result in an exception. 
        /// </summary>
        public int Value  
        {
            get
            {
                if (_disposed)
                    throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounter), $"Cannot access counter '{Name}' after it has been disposed.");
                
                return (int)_windowsCounter.RawValue;
            }
        }

        /// <summary>
        /// Tags of the performance counter associated with this instance.
        /// </summary>
        public IReadOnlyCollection<KeyValuePair<string, object>> Tags => _tags;

        /// <summary>
        /// Initializes a new instance of the Win32TaggedPerformanceCounter class.
        /// </summary>
        /// <param name="category">Category of the performance counter</param>
        /// <param name="name">Name of the performance counter</param>
        /// <param name="tags">Tags associated with this counter instance</param>
        public Win32TaggedPerformanceCounter(string category, string name, IReadOnlyCollection<KeyValuePair<string, object>> tags)
        {
            _category = category ?? throw new ArgumentNullException(nameof(category));
            _name = name ?? throw new ArgumentNullException(nameof(name));
            // A null tag collection becomes empty; the tags are copied, so later changes to the
            // caller's collection do not affect this counter.
            _tags = tags?.ToArray() ?? Array.Empty<KeyValuePair<string, object>>();
            // The instance name is derived only from the tags, so two counters with equal tags
            // write to the same Windows instance.
            _instanceName = TagHelper.GenerateInstanceName(_tags);

            // Create Windows performance counter with instance name
            _windowsCounter = new PerformanceCounter(category, name, _instanceName, false);
            _childInstances = new ConcurrentDictionary<string, Lazy<ITaggedPerformanceCounter>>();
        }

        /// <summary>
        /// Sets the value of the counter to a specific value.
        /// The value will be immediately reported and stays until overwritten.
        /// </summary>
        /// <param name="value">the new current value</param>
        public void Set(int value)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounter), $"Cannot modify counter '{Name}' after it has been disposed.");
            
            _windowsCounter.RawValue = value;
        }

        /// <summary>
        /// Changes the value of the counter by the specified amount
        /// The value can be either positive or negative.
        /// </summary>
        /// <param name="value">The relative difference from the current value.</param>
        /// <remarks>
        /// This operation should be performed as quickly as possibly as it will be reported immediately and block further changes.
        /// </remarks>
        public void ChangeBy(int value)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounter), $"Cannot modify counter '{Name}' after it has been disposed.");
            
            _windowsCounter.IncrementBy(value);
        }

        /// <summary>
        /// Creates a new tagged counter instance with the specified tag key and value.
        /// The returned counter will have both the current tags and the new tag.
        /// </summary>
        /// <param name="key">The tag key</param>
        /// <param name="value">The tag value</param>
        /// <returns>A new tagged counter instance with the combined tags</returns>
        public ITaggedPerformanceCounter WithTag(string key, object value)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounter),
                    $"Cannot create tagged instance from disposed counter '{Name}'.");

            // The new tag is appended after the existing ones; the cache key comes from the whole
            // combined list.
            var newTags = _tags.Append(new KeyValuePair<string, object>(key, value)).ToArray();
            var childKey = TagHelper.GenerateInstanceName(newTags);

            // Repeated calls with the same tags return the cached child, so each instance name
            // opens only one Windows counter.
            return _childInstances.GetOrAdd(
                childKey,
                _ => new Lazy<ITaggedPerformanceCounter>(() =>
                        new Win32TaggedPerformanceCounter(_category, _name, newTags))
                ).Value;
        }

        /// <summary>
        /// Creates a new tagged counter instance with multiple tags.
        /// The returned counter will have both the current tags and the additional tags.
        /// </summary>
        /// <param name="tags">The additional tags to add</param>
        /// <returns>A new tagged counter instance with the combined tags</returns>
        public ITaggedPerformanceCounter WithTags(params KeyValuePair<string, object>[] tags)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Win32TaggedPerformanceCounter), $"Cannot create tagged instance from disposed counter '{Name}'.");
            
            // With no tags the parent itself is returned, not a new child.
            if (tags == null || tags.Length == 0)
                return this;

            var newTags = _tags.Concat(tags).ToArray();
            var childKey = TagHelper.GenerateInstanceName(newTags);

            return _childInstances.GetOrAdd(
                 childKey,
                 _ => new Lazy<ITaggedPerformanceCounter>(() =>
                         new Win32TaggedPerformanceCounter(_category, _name, newTags))
            ).Value;
        }

        /// <summary>
        /// Dispose of the tagged performance counter instance
        /// </summary>
        public void Dispose()
        {
            // Only children that were actually created are disposed; touching Value on an unbuilt
            // Lazy would create a counter just to dispose it.
            if (!_disposed)
            {
                // Dispose all child instances
                foreach (var lazyChild in _childInstances.Values)
                {
                    if (lazyChild.IsValueCreated)
                    {
                        lazyChild.Value?.Dispose();
                    }
                }
                _childInstances.Clear();

                // Dispose the main counter
                _windowsCounter?.Dispose();
                _disposed = true;
            }
        }

        public void ChangeBase(int value)
        {
            // Tagged counters have no base value, so this always throws.
            throw new Exception($"{typeof(Win32TaggedPerformanceCounter)} does not support setting a base value. Change the counter Type in the PerformanceCounterAttribute");
        }

    }
}
