using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace CALBEREL.Atlas.Performance
{
    /// <summary>
    /// Define a category of performance counters
    /// </summary>
    public abstract class PerformanceCounterDefinition : IDisposable
    {
        /// <summary>
        /// The category name, help text and tracked counters are fixed per definition; counters are
        /// tracked so they can be reset and disposed together.
        /// </summary>
        private readonly string _categoryName;
        private readonly string _categoryHelp;
        private readonly HashSet<IPerformanceCounter> _trackedInstances;
        private bool _disposed = false;
        private readonly object _trackingLock = new object();

        /// <summary>
        /// Gets the name of the performance counter category.
        /// </summary>
        public string CategoryName => _categoryName;

        /// <summary>
        /// Gets the help text describing the performance counter category.
        /// </summary>
        public string CategoryHelp => _categoryHelp;
        /// <summary>
        /// Initializes a new instance of the PerformanceCounterDefinition class with the specified category name and help text.
        /// </summary>
        /// <param name="categoryName">The name of the performance counter category.</param>
        /// <param name="categoryHelp">The help text description for the performance counter category.</param>
        protected PerformanceCounterDefinition(string categoryName, string categoryHelp)
        {
            _categoryName = categoryName;
            _categoryHelp = categoryHelp;
            _trackedInstances = new HashSet<IPerformanceCounter>();
        }

        /// <summary>
        /// Gets all performance counter properties defined in the derived class
        /// </summary>
        internal PropertyInfo[] GetCounterProperties()
        {
            // Only public instance properties whose type implements IPerformanceCounter and that
            // carry the attribute count as counters; a property missing either is ignored.
            return GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => typeof(IPerformanceCounter).IsAssignableFrom(p.PropertyType) && 
                           p.GetCustomAttribute<PerformanceCounterAttribute>() != null)
                .ToArray();
        }

        /// <summary>
        /// Checks if any of the counter properties are tagged performance counters
        /// </summary>
        internal bool HasTaggedCounters()
        {
            // One tagged property is enough to make the created category multi-instance.
            return GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Any(p => typeof(ITaggedPerformanceCounter).IsAssignableFrom(p.PropertyType) && 
                         p.GetCustomAttribute<PerformanceCounterAttribute>() != null);
        }

        /// <summary>
        /// Track a performance counter instance for reset operations
        /// </summary>
        internal void TrackInstance(IPerformanceCounter instance)
        {
            // Null instances are dropped, and the set ignores an instance that is already tracked.
            if (instance == null)
                return;

            lock (_trackingLock)
            {
                _trackedInstances.Add(instance);
            }
        }

        /// <summary>
        /// Resets the current values of all tracked performance counters associated with this instance.
        /// </summary>
        public void ResetAll()
        {
            // Holding the lock prevents registration from changing the set while it is enumerated.
            lock (_trackingLock)
            {
                foreach (var instance in _trackedInstances)
                {
                    if (instance != null)
                    {
                        // Set(0) behaves differently per counter type: for an average timer it
                        // also clears the base counter, while a sample fraction counter keeps its
                        // base value.
                        instance.Set(0);
                    }
                }
            }
        }

        /// <summary>
        /// Return the performance counter information
        /// </summary>
        public CounterCreationDataCollection GetCounterCreationData()
        {
            var counterData = new CounterCreationDataCollection();
            var counterProperties = GetCounterProperties();

            foreach (var property in counterProperties)
            {
                var attribute = property.GetCustomAttribute<PerformanceCounterAttribute>();
                var windowsCounterType = ConvertToWin32CounterType(attribute.CounterType);

                counterData.Add(new CounterCreationData(
                    attribute.CounterName,
                    attribute.HelpText,
                    windowsCounterType));

                // Average timer and sample fraction counters each need a base counter named
                // CounterName plus "Base"; the counter classes open it under exactly that name.
                if (attribute.CounterType == Performance.CounterType.AverageTimer32) 
                {
                    counterData.Add(new CounterCreationData(
                       attribute.CounterName + "Base",
                       attribute.HelpText + " - Base",
                       PerformanceCounterType.AverageBase));
                }
                if (attribute.CounterType == Performance.CounterType.SampleFraction)
                {
                    counterData.Add(new CounterCreationData(
                        attribute.CounterName + "Base",
                        attribute.HelpText + " - Base",
                        PerformanceCounterType.SampleBase));
                }
            }

            return counterData;
        }

        /// <summary>
        /// Convert the attribute information to the win32 CounterType
        /// </summary>
        private PerformanceCounterType ConvertToWin32CounterType(Performance.CounterType counterType)
        {
            switch (counterType)
            {
                case Performance.CounterType.RateOfCountsPerSecond32:
                    return PerformanceCounterType.RateOfCountsPerSecond32;
                case Performance.CounterType.NumberOfItems32:
                    return PerformanceCounterType.NumberOfItems32;
                case Performance.CounterType.NumberOfItems64:
                    return PerformanceCounterType.NumberOfItems64;
                case Performance.CounterType.AverageTimer32:
                    return PerformanceCounterType.AverageTimer32;
                case Performance.CounterType.AverageCount64:
                    return PerformanceCounterType.AverageCount64;
                case Performance.CounterType.CounterDelta32:
                    return PerformanceCounterType.CounterDelta32;
                case Performance.CounterType.SampleFraction:
                    return PerformanceCounterType.SampleFraction;
                case Performance.CounterType.NumberOfItems32Increment:
                    // The tagged increment type is stored in Windows as a plain NumberOfItems32.
                    return PerformanceCounterType.NumberOfItems32; // For tagged counters
                default:
                    // Any enum value not listed here stops category creation with an exception.
                    throw new ArgumentOutOfRangeException(nameof(counterType), $"Unsupported counter type: {counterType}");
            }
        }

        /// <summary>
        /// Dispose of the performance counter definition and all tracked resources
        /// </summary>
        /// <param name="disposing">True if called from Dispose(), false if called from finalizer</param>
        protected virtual void Dispose(bool disposing)
        {
            // Disposing twice does nothing; the flag is set even when called from the finalizer
            // path, which leaves the tracked counters alone.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose all tracked instances
                    lock (_trackingLock)
                    {
                        // Each tracked counter is disposed under the lock, then the set is
                        // cleared, so ResetAll afterwards finds nothing to reset.
                        foreach (IPerformanceCounter instance in _trackedInstances)
                        {
                            instance?.Dispose();
                        }
                        _trackedInstances.Clear();
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Dispose of the performance counter definition
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
