/*
 * Drives a SampleFraction counter through two writable counters in the same category and instance.
 * One is the main counter; the other is its companion named with a "Base" suffix, which
 * CreateCategory registers as SampleBase. Windows shows the main value divided by the base, so 3
 * over 4 displays as 75 percent. ChangeBy and Set touch only the main counter, and ChangeBase and
 * SetBase touch only the base, so callers must keep both in step.
 */
using System.Diagnostics;

namespace CALBEREL.Atlas.Performance.Win32
{
    class Win32SampleFractionCounter : IPerformanceCounter
    {
        PerformanceCounter _mainCounter;
        PerformanceCounter _baseCounter;
        private bool _disposed = false;

        public string Name { get; }
        public string Category { get; }
        public int Value => (int)_mainCounter.RawValue;

        public Win32SampleFractionCounter(string category, string name, string instanceName = "")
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
            _mainCounter.IncrementBy(value);
   
        }

        public void Set(int value)
        {
            _mainCounter.RawValue = value;

        }
        public void ChangeBase(int value)
        {
            _baseCounter.IncrementBy(value);
        }

        public void SetBase(int baseValue)
        {
            _baseCounter.RawValue = baseValue;
        }

        public void Dispose()
        {

            // The flag makes a repeated Dispose a no-op.
            if (!_disposed)
            {
                _mainCounter?.Dispose();
                _mainCounter = null;
                _baseCounter?.Dispose();
                _baseCounter = null;
                _disposed = true;
            }
        }
    }
}
