using System;

namespace CALBEREL.Atlas.Log.TraceListenerExtensions
{
	/// <summary>
	/// An activity the trace output of a thread belongs to; disposing it ends the activity and
	/// restores the one before it.
	/// </summary>
	public interface IATActivityTracer : IDisposable
	{
	}
}
