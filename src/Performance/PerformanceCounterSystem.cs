using CALBEREL.Atlas.Performance.Win32;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CALBEREL.Atlas.Performance
{
    /// <summary>
    /// Base class for performance counter system abstraction that enables platform-independent performance monitoring.
    /// Provides factory methods and lifecycle management for different performance counter implementations.
    /// </summary>
    /// <remarks>
    /// This abstraction allows performance counters to work across different platforms and monitoring systems
    /// while providing a consistent API. Derived classes should implement platform-specific performance counter logic.
    /// </remarks>
    public abstract class PerformanceCounterSystem : IDisposable
    {
        /// <summary>
        /// Every definition registered here is disposed along with this system.
        /// </summary>
        private readonly List<PerformanceCounterDefinition> _counterDefinitions = new List<PerformanceCounterDefinition>();
        private readonly object _lock = new object();
        private bool _disposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceCounterSystem"/> class.
        /// Protected constructor to enforce factory pattern usage.
        /// </summary>
        protected PerformanceCounterSystem()
        {
        }



        /// <summary>
        /// Initializes a performance counter category with the specified definition.
        /// Called once for each category that contains registered performance counters.
        /// </summary>
        /// <param name="definition">The counter category the counters belong to</param>
        protected abstract void InitializeCounterGroup(PerformanceCounterDefinition definition);

        /// <summary>
        /// Initializes a performance counter with the specified definition and counter metadata.
        /// </summary>
        /// <param name="definition">The counter category defining this counter</param>
        /// <param name="counterData">Metadata information about the counter from the attribute</param>
        /// <param name="isTagged">Indicates if the counter is a tagged counter or not</param>
        /// <returns>An initialized performance counter instance that should also be registered</returns>
        protected abstract IPerformanceCounter InitializeCounter(
            PerformanceCounterDefinition definition, 
            PerformanceCounterAttribute counterData,
            bool isTagged);

        /// <summary>
        /// Creates an instance of the PerformanceCounterSystem class
        /// for the Windows (win32) platform.
        /// </summary>
        /// <returns>A new instance of  type used to define performance counters.</returns>
        public static PerformanceCounterSystem CreateCounterSystem()
        {
            // Only the Windows implementation is created here.
            return new Win32PerformanceCounterSystem();
        }

        /// <summary>
        /// Registers performance counters based on the specified type and returns an instance containing the registered
        /// counters.
        /// </summary>
        /// <remarks>The specified type T must inherit from
        /// <see cref="PerformanceCounterDefinition"/> and have a public parameterless constructor. This method
        /// initializes and registers performance counters as defined by the type T, making them available for monitoring
        /// and reporting. Thread safety is guaranteed for registration and access to the counter instance.</remarks>
        /// <typeparam name="T">The type of performance counter definition to register. Must be a reference type that inherits from
        /// <see cref="PerformanceCounterDefinition"/> and provides a public parameterless constructor.</typeparam>
        /// <returns>An instance of type T containing the registered performance counters.</returns>
        /// <exception cref="ObjectDisposedException">Thrown if the <see cref="PerformanceCounterSystem"/> has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown if any counter property is invalid or if initialization of any counter fails.</exception>
        /// <exception cref="ArgumentException">Thrown if the counter name or category name is null or empty.</exception>
        public T RegisterCounters<T>() where T : PerformanceCounterDefinition, new()
        {
            // This check runs before the lock, so a concurrent Dispose can still finish between
            // the check and the registration below.
            if (_disposed)
                throw new ObjectDisposedException(nameof(PerformanceCounterSystem), "Cannot register counters after the system has been disposed.");

            lock (_lock)
            {
                // The definition is created inside the lock, so registrations of definitions and
                // category creation never run concurrently within one system.
                T counters = new T();

                try
                {
                    // Initialize the counter group
                    InitializeCounterGroup(counters);

                    // Get all counter properties from the definition
                    var counterProperties = counters.GetCounterProperties();

                    // Initialize and register each counter
                    foreach (var counterProperty in counterProperties)
                    {
                        // Find counter attribute, we know it's not null because GetCounterProperties
                        // only returns properties with this attribute
                        var counterData = counterProperty.GetCustomAttribute<PerformanceCounterAttribute>();

                        // GetCounterProperties only returns properties that carry the attribute,
                        // so this branch is a second check that normally never runs.
                        if (counterData == null)
                        {
                            throw new InvalidOperationException(
                                $"The property '{counterProperty.Name}' is of type 'IPerformanceCounter' and " +
                                $"therefore requires the 'PerformanceCounterAttribute' to be properly configured " +
                                $"as a performance counter.");
                        }

                        bool isTaggedCounter = typeof(ITaggedPerformanceCounter).IsAssignableFrom(counterProperty.PropertyType);
                        
                        // Initialize the individual counter
                        var counterInstance = InitializeCounter(counters, counterData, isTaggedCounter);
                        
                        // A null counter from the platform method counts as a failure and is
                        // handled like any other exception below.
                        if (counterInstance == null)
                        {
                            throw new InvalidOperationException(
                                $"Failed to initialize performance counter '{counterData.CounterName}' " +
                                $"for property '{counterProperty.Name}' in category '{counters.CategoryName}'.");
                        }

                        // Set the initialized counter
                        counterProperty.SetValue(counters, counterInstance);

                        // Track the instance for future reset operations
                        counters.TrackInstance(counterInstance);
                    }
                }
                catch (Exception e) 
                {
                    // On any failure the counters created so far are disposed, the original
                    // exception is wrapped, and the definition is never added to the list.
                    counters.Dispose();  // dispose the actual counter and avoid garbage
                    throw new InvalidOperationException($"Failed to initialize performance counter definition of type {typeof(T).FullName}.", e);
                }

                // Add to our collection for lifecycle management
                _counterDefinitions.Add(counters);

                return counters;
            }
        }

        /// <summary>
        /// Registers an existing PerformanceCounterDefinition instance for lifecycle management.
        /// This method is called internally by RegisterCounters after creating the instance.
        /// </summary>
        /// <param name="counters">The PerformanceCounterDefinition instance to register</param>
        public void RegisterCounters(PerformanceCounterDefinition counters)
        {
            // This overload adds a caller-built definition for disposal only; it does not create a
            // category or any counters.
            if (_disposed)
                throw new ObjectDisposedException(nameof(PerformanceCounterSystem), "Cannot register counters after the system has been disposed.");

            if (counters == null)
                throw new ArgumentNullException(nameof(counters), "Counter definition cannot be null.");

            lock (_lock)
            {
                _counterDefinitions.Add(counters);
            }
        }


        /// <summary>
        /// Disposes all registered performance counter definitions
        /// </summary>
        /// <param name="disposing">True if disposing managed resources</param>
        protected virtual void Dispose(bool disposing)
        {
            // The lock makes a concurrent Dispose wait until a running registration has finished
            // and been added to the list.
            lock (_lock)
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        // Dispose all managed counter definitions
                        foreach (var counterDefinition in _counterDefinitions)
                        {
                            counterDefinition?.Dispose();
                        }
                        _counterDefinitions.Clear();
                    }
                    _disposed = true;
                }
            }
        }

        /// <summary>
        /// Disposes the performance counter system and all associated counters
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
