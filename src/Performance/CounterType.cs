/*
 * Performance counter kinds, numbered explicitly from 0 to 7 in declaration order.
 */
namespace CALBEREL.Atlas.Performance
{
	public enum CounterType
	{
		RateOfCountsPerSecond32 = 0,
		NumberOfItems32 = 1,
		NumberOfItems64 = 2,
		AverageTimer32 = 3,
		AverageCount64 = 4,
		CounterDelta32 = 5,
		NumberOfItems32Increment = 6,
		SampleFraction = 7,
	}
}
