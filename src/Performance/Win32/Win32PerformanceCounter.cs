using System;
using System.Diagnostics;

namespace CALBEREL.Atlas.Performance.Win32
{
    /// <summary>
    /// Windows implementation of a performance counter that wraps the .NET PerformanceCounter class.
    /// </summary>
    public class Win32PerformanceCounter : IPerformanceCounter
    {
        /// <summary>
        /// A counter opened writable on the named category and counter, with the instance name
        /// given, which is empty in a single-instance category.
        /// </summary>
        PerformanceCounter _counter;
        private bool _disposed = false;

        public string Name { get; }
        public string Category { get; }
        /// <summary>
        /// The cast keeps only the lower 32 bits of the 64-bit raw value.
        /// </summary>
        public int Value => (int)_counter.RawValue;

        /// <summary>
        /// Initializes a new Windows performance counter.
        /// </summary>
        /// <param name="category">The counter's category</param>
        /// <param name="name">The counter's name</param>
        /// <param name="instanceName">The instance of a multi-instance category; empty for a single-instance one</param>
        public Win32PerformanceCounter(string category,string name, string instanceName = "")
        {
            Name = name;
            Category = category;

            _counter = new PerformanceCounter(
                category, 
                name, 
                instanceName,
                false);
        }

        public void ChangeBy(int value)
        {
            _counter.IncrementBy(value);
        }

        public void ChangeBase(int value)
        {
            // Plain counters have no base value, so this always throws.
            throw new NotSupportedException($"ChangeBase is not supported for {typeof(Win32PerformanceCounter)}.");
        }

        public void Set(int value)
        {
            _counter.RawValue = value;
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _counter?.Dispose();
                _counter = null;
                _disposed = true;
            }
        }
    }
}
