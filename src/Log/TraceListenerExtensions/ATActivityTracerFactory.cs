using System;
using System.Diagnostics;

namespace CALBEREL.Atlas.Log.TraceListenerExtensions
{
	/// <summary>
	/// Starts and joins trace activities through the correlation manager of System.Diagnostics.
	/// The empty tracers write no transfer or start and stop records of their own: they only set
	/// the activity id of the thread while they live.
	/// </summary>
	public static class ATActivityTracerFactory
	{
		/// <summary>
		/// Starts activity a_activityName with id a_guid, or with a new id where a_guid is empty.
		/// </summary>
		public static IATActivityTracer StartEmptyTrace(string a_activityName, Guid a_guid)
		{
			return new ATEmptyActivityTracer(a_guid == Guid.Empty ? Guid.NewGuid() : a_guid, a_activityName);
		}

		/// <summary>
		/// Joins the running activity a_guid.
		/// </summary>
		public static IATActivityTracer UseEmptyTrace(Guid a_guid)
		{
			return new ATEmptyActivityTracer(a_guid, null);
		}

		/// <summary>
		/// Sets the thread's activity id, and pushes the activity name as logical operation, until
		/// it is disposed.
		/// </summary>
		private sealed class ATEmptyActivityTracer : IATActivityTracer
		{
			private readonly Guid m_previousId;
			private readonly bool m_operationStarted;
			private bool m_disposed;

			/// <summary>
			/// Sets the activity id and starts the operation a_activityName, if one is named.
			/// </summary>
			public ATEmptyActivityTracer(Guid a_activityId, string a_activityName)
			{
				m_previousId = Trace.CorrelationManager.ActivityId;
				Trace.CorrelationManager.ActivityId = a_activityId;
				if (!string.IsNullOrEmpty(a_activityName))
				{
					Trace.CorrelationManager.StartLogicalOperation(a_activityName);
					m_operationStarted = true;
				}
			}

			/// <summary>
			/// Stops the operation and restores the previous activity id.
			/// </summary>
			public void Dispose()
			{
				if (m_disposed)
					return;
				m_disposed = true;
				if (m_operationStarted)
					Trace.CorrelationManager.StopLogicalOperation();
				Trace.CorrelationManager.ActivityId = m_previousId;
			}
		}
	}
}
