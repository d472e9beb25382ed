using System;

namespace CALBEREL.Atlas.Performance
{
	/// <summary>
	/// Representation of a performance counter the same way it is provided by opentelemetry/prometheus.
	/// https://prometheus.io/docs/practices/instrumentation/#counters-vs-gauges-vs-summaries
	/// </summary>
	public interface IPerformanceCounter : IDisposable
	{
		/// <summary>
		/// Name of the counter.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Category of the counter.
		/// </summary>
		string Category { get; }

		/// <summary>
		/// Current value.
		/// </summary>
		int Value { get; }

		/// <summary>
		/// Set the value of the counter; use total because of legacy naming of this method.
		/// </summary>
		/// <param name="value"></param>
		void Set(int value);

		/// <summary>
		/// Increase the value of the counter by a positiv or netgative value.
		/// </summary>
		/// <param name="value"></param>
		void ChangeBy(int value);

		/// <summary>
		/// Changes the base value of the counter.
		/// </summary>
		void ChangeBase(int value);
	}
}
