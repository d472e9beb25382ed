using CALBEREL.Atlas.Performance.Helpers;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Security;

namespace CALBEREL.Atlas.Performance.Win32
{
    /// <summary>
    /// Windows-specific implementation of <see cref="PerformanceCounterSystem"/> that uses Windows Performance Counters.
    /// Provides full integration with Windows performance monitoring tools like Performance Monitor (perfmon.exe).
    /// </summary>
    /// <remarks>
    /// This implementation creates and manages Windows Performance Counter categories and counters that can be monitored
    /// using standard Windows tools. Requires administrator privileges to create performance counter categories.
    /// 
    /// Tagged counters create instance-specific counters using tag combinations as instance names.
    /// </remarks>
    public class Win32PerformanceCounterSystem : PerformanceCounterSystem
    {
        /// <summary>
        /// Initializes the Windows performance counter category with the specified definition.
        /// Creates the category if it doesn't exist, requiring administrator privileges.
        /// </summary>
        /// <param name="definition">The counter category definition containing category name and help text</param>
        /// <exception cref="InvalidOperationException">Thrown if counter creation data is invalid</exception>
        protected override void InitializeCounterGroup(PerformanceCounterDefinition definition)
        {
            // A blank category name is rejected before any Windows category lookup is attempted.
            if (string.IsNullOrWhiteSpace(definition.CategoryName))
                throw new ArgumentException("Category name cannot be null or empty.", nameof(definition));

            // An existing category is used as it stands: counters added to the definition later
            // are not created in Windows until that category is removed.
            try
            {
                // Check if the category already exists
                if (!PerformanceCounterCategory.Exists(definition.CategoryName))
                {
                    // Create the category with all defined counters
                    CreateCategory(definition);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Permission failures get their own message; every other failure is wrapped with
                // the inner exception's text.
                throw new InvalidOperationException(
                    $"Failed to initialize performance counter category '{definition.CategoryName}'. " +
                    $"Administrator privileges are required to create performance counter categories.", ex);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    $"Failed to initialize performance counter category '{definition.CategoryName}': {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Initializes a performance counter based on the provided definition and counter data.
        /// Creates the appropriate counter type (regular or tagged).
        /// </summary>
        /// <param name="definition">The counter definition containing the counter property information.</param>
        /// <param name="counterData">The counter attribute data containing metadata like counter name, type, and help text.</param>
        /// <param name="isTagged">Indicates if the counter is a tagged counter or not</param>
        /// <returns>An initialized performance counter instance.</returns>
        /// <exception cref="InvalidOperationException">Thrown if counter initialization fails.</exception>
        protected override IPerformanceCounter InitializeCounter(
            PerformanceCounterDefinition definition, 
            PerformanceCounterAttribute counterData,
            bool isTagged)
        {
            try
            {
                // Tagged counters make the category multi-instance, where an untagged counter is
                // opened under the "_Total" instance.
                string instanceName = definition.HasTaggedCounters() ? TagHelper.GenerateInstanceName(null) : string.Empty;

                // The tagged check comes first, so a tagged property is always a tagged template
                // whatever counter type the attribute names.
                if (isTagged)
                {
                    // For tagged counters, use the template counter that can create child instances
                    return new Win32TaggedPerformanceCounterTemplate(
                        definition,
                        definition.CategoryName,
                        counterData.CounterName);
                }
                else if (counterData.CounterType == CounterType.AverageTimer32)
                {
                    return new Win32AverageTimerCounter(
                        definition.CategoryName, 
                        counterData.CounterName,
                        instanceName);
                }
                else if (counterData.CounterType == CounterType.SampleFraction)
                {
                    return new Win32SampleFractionCounter(
                        definition.CategoryName,
                        counterData.CounterName,
                        instanceName);
                }
                else
                {
                    // Create a regular (non-tagged) performance counter
                    return new Win32PerformanceCounter(
                        definition.CategoryName, 
                        counterData.CounterName,
                        instanceName);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new InvalidOperationException(
                    $"Failed to initialize counter '{counterData.CounterName}' in category '{definition.CategoryName}'. " +
                    $"Insufficient permissions to access performance counters.", ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new InvalidOperationException(
                    $"Failed to initialize counter '{counterData.CounterName}' in category '{definition.CategoryName}'. " +
                    $"The counter may not exist or the category may be invalid.", ex);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    $"Failed to initialize counter '{counterData.CounterName}' in category '{definition.CategoryName}': {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Create a performance counter category for this process
        /// </summary>
        private void CreateCategory(PerformanceCounterDefinition definition)
        {
            var counterProperties = definition.GetCounterProperties();
            var counterCreationCollection = new CounterCreationDataCollection();
            
            // Check if any counters are tagged counters
            bool hasTaggedCounters = definition.HasTaggedCounters();
            // A single tagged property makes the whole category multi-instance, including its
            // untagged counters, which InitializeCounter therefore opens under an instance name.
            var categoryType = hasTaggedCounters ? PerformanceCounterCategoryType.MultiInstance : PerformanceCounterCategoryType.SingleInstance;

            foreach (var counterProperty in counterProperties)
            {
                var counterData = counterProperty.GetCustomAttribute<PerformanceCounterAttribute>();

                // A blank counter name stops category creation before anything is written to
                // Windows.
                if (string.IsNullOrWhiteSpace(counterData.CounterName))
                    throw new ArgumentException($"Counter name cannot be null or empty for property '{counterProperty.Name}'.");

                var counterInfo = new CounterCreationData(
                    counterData.CounterName,
                    counterData.HelpText,
                    ConvertCounterType(counterData.CounterType));

                counterCreationCollection.Add(counterInfo);

                // We need to create a base counter for each aggregate counter type
                if (counterData.CounterType == CounterType.AverageTimer32 || counterData.CounterType == CounterType.AverageCount64)
                {
                    // Create the required base counter
                    counterCreationCollection.Add(new CounterCreationData(
                        counterData.CounterName + "Base",
                        counterData.HelpText + " - Base",
                        PerformanceCounterType.AverageBase));
                }
                // The base counter must follow its main counter immediately in the collection;
                // Windows links them by that position.
                if (counterData.CounterType == CounterType.SampleFraction)
                {
                    // Create the required base counter
                    counterCreationCollection.Add(new CounterCreationData(
                        counterData.CounterName + "Base",
                        counterData.HelpText + " - Base",
                        PerformanceCounterType.SampleBase));
                }
            }

            try
            {
                // The category and all its counters are created in one call, so either the whole
                // set exists afterwards or none of it does.
                PerformanceCounterCategory.Create(
                    definition.CategoryName,
                    definition.CategoryHelp,
                    categoryType,
                    counterCreationCollection);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new InvalidOperationException(
                    $"Failed to create performance counter category '{definition.CategoryName}'. " +
                    $"Administrator privileges are required.", ex);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    $"Failed to create performance counter category '{definition.CategoryName}': {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Converts the counter type to the Windows PerformanceCounterType enum.
        /// </summary>
        private PerformanceCounterType ConvertCounterType(CounterType counterType)
        {
            switch (counterType)
            {
                case CounterType.RateOfCountsPerSecond32:
                    return PerformanceCounterType.RateOfCountsPerSecond32;
                case CounterType.NumberOfItems32:
                    return PerformanceCounterType.NumberOfItems32;
                case CounterType.NumberOfItems64:
                    return PerformanceCounterType.NumberOfItems64;
                case CounterType.AverageTimer32:
                    return PerformanceCounterType.AverageTimer32;
                case CounterType.AverageCount64:
                    return PerformanceCounterType.AverageCount64;
                case CounterType.CounterDelta32:
                    return PerformanceCounterType.CounterDelta32;
                // Tagged increment counters are stored as plain NumberOfItems32 in Windows.
                case CounterType.NumberOfItems32Increment:
                    return PerformanceCounterType.NumberOfItems32; // For tagged counters
                case CounterType.SampleFraction:
                    return PerformanceCounterType.SampleFraction;
                default:
                    throw new ArgumentOutOfRangeException(nameof(counterType), $"Unsupported counter type: {counterType}");
            }
        }
    }
}
