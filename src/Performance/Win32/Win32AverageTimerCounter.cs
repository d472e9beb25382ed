using System;
using System.Diagnostics;

namespace CALBEREL.Atlas.Performance.Win32
{
    /// <summary>
    /// Surrogate to handle the "special" Windows performance counter AverageTime
    /// </summary>
    class Win32AverageTimerCounter : IPerformanceCounter
    {
        /// <summary>
        /// Keeps the main counter and its base counter together so the sum and the count of samples
        /// change in the same step.
        /// </summary>
        PerformanceCounter _mainCounter;
        PerformanceCounter _baseCounter;
        private bool _disposed = false;

        public string Name { get; }
        public string Category { get; }
        public int Value => (int)_mainCounter.RawValue;

        public Win32AverageTimerCounter(string category, string name, string instanceName = "")
        {
            Name = name;
            Category = category;

            _mainCounter = new PerformanceCounter(
                category,
                name, 
                instanceName,
                false);

            _baseCounter = new PerformanceCounter(
                category, 
                name + "Base", 
                instanceName,
                false);
        }

        public void ChangeBy(int value)
        {
            // Each call adds value to the elapsed sum and one sample to the base counter; for
            // example, calls with 30 and 50 give sum 80 over base 2.
            _mainCounter.IncrementBy(value);
            _baseCounter.Increment();
        }

        public void Set(int value)
        {
            _mainCounter.RawValue = value;
            // Resetting the base to zero restarts the sample count alongside the new raw value.
            _baseCounter.RawValue = 0;
        }
        /// <summary>
        /// This method is not supported by this counter type.
        /// Although we technically could implement this functionality, AverageTimerCounter return the average time and shouldn't
        /// really be adjusted to display an arbitrary value.
        /// </summary>
        /// <param name="value">the difference in base counter</param>
        /// <exception cref="NotSupportedException">always</exception>
        public void ChangeBase(int value)
        {

            throw new NotSupportedException($"ChangeBase is not supported for {typeof(Win32AverageTimerCounter)}. Use Fraction counters if you want to change Base Value");  
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                // Both counters are nulled after disposal, so a later use fails with a null
                // reference instead of using a disposed counter.
                _mainCounter?.Dispose();
                _mainCounter = null;
                _baseCounter?.Dispose();
                _baseCounter = null;
                _disposed = true;
            }
        }
    }
}
