using System;

namespace CALBEREL.Atlas.Performance
{
    /// <summary>
    /// Marks a property of a <see cref="PerformanceCounterDefinition"/> as a performance counter
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PerformanceCounterAttribute : Attribute
    {
        /// <summary>
        /// Name of the performance counter
        /// </summary>
        public string CounterName { get; set; }

        /// <summary>
        /// Help text describing the performance counter
        /// </summary>
        public string HelpText { get; set; }

        /// <summary>
        /// Type of the performance counter
        /// </summary>
        public CounterType CounterType { get; set; }

        /// <summary>
        /// The counter type decides which Windows type is created and whether a companion counter
        /// named CounterName plus "Base" is added.
        /// </summary>
        public PerformanceCounterAttribute(string counterName, string helpText, CounterType counterType)
        {
            CounterName = counterName;
            HelpText = helpText;
            this.CounterType = counterType;
        }

        /// <summary>
        /// Without help text the counter gets an empty description.
        /// </summary>
        public PerformanceCounterAttribute(string counterName, CounterType counterType)
            : this(counterName, string.Empty, counterType)
        {
        }
    }
}
