using System;
using System.Threading;

namespace CALBEREL.Atlas.ExternalProcess
{
	/// <summary>
	/// This class provides notification events to a background connection worker thread.
	/// </summary>
	public class WcfConnectionWorkerEvents
	{
		/// <summary>
		/// WaitAny error indicator.
		/// </summary>
		public const int WaitFailed = -10;
		/// <summary>
		/// Timeout error indicator returned by WaitApi
		/// </summary>
		public const int WaitTimeout = 0x102;

		/// <summary>
		/// WaitAny indicator for signalled event Close
		/// </summary>
		public const int WaitClose = 0;
		/// <summary>
		/// WaitAny indicator for signalled event Local
		/// </summary>
		public const int WaitLocalSearch = 1;
		/// <summary>
		/// WaitAny indicator for signalled event Threadpool
		/// </summary>
		public const int WaitThreadpoolSearch = 2;

		// -----------------------------------------------------------------------
		// --- attributes -------------------------------------------------------
		// -----------------------------------------------------------------------
		#region Attributes

		/// <summary>
		/// True is this object is already disposed.
		/// </summary>
		private bool m_disposed;

		/// <summary>
		/// A collection with all event objects, it's order is not be changed or the enumerations are not plausible anymore.
		/// </summary>
		private System.Threading.WaitHandle[] m_events;

		#endregion Attributes

		//




		// -----------------------------------------------------------------------
		// --- construction -----------------------------------------------------
		// -----------------------------------------------------------------------
		#region Construction

		/// <summary>
		/// Explicitly registered event objects from the coordinating ATWcfConnectionMonitorEvents object.
		/// </summary>
		internal WcfConnectionWorkerEvents(System.Threading.EventWaitHandle a_waitClose, System.Threading.EventWaitHandle a_waitThread, System.Threading.EventWaitHandle a_waitSearch)
		{
			m_events = new System.Threading.WaitHandle[3];
			m_events[(int)WaitClose] = a_waitClose;
			m_events[(int)WaitLocalSearch] = a_waitThread;
			m_events[(int)WaitThreadpoolSearch] = a_waitSearch;
		}

		#endregion Construction

		//





		// -----------------------------------------------------------------------
		// --- methods ----------------------------------------------------------
		// -----------------------------------------------------------------------
		#region Methods

		#region Destruction

		/// <summary>
		/// Dispose of the object.
		/// </summary>
		public void Dispose()
		{
			// No lock and no handle cleanup here. The handles belong to
			// ATWcfConnectionMonitorEvents and to the caller, which close them.
			m_disposed = true;

			m_events = null;
		}

		#endregion Destruction

		/// <summary>
		/// Wait for any events to occur, which triggers the background thread to (re)start processing.
		/// </summary>
		public int Wait(int a_timeout)
		{
			if (m_disposed)
			{
				return WaitFailed;
			}
			if (m_events == null)
			{
				return WaitFailed;
			}

			int indexEvent = 0;
			try
			{
				// The result is the index of the signaled handle in m_events, so array order is
				// the return value: 0 close, 1 local, 2 threadpool. WaitTimeout means nothing was
				// signaled in time.
				indexEvent = System.Threading.WaitHandle.WaitAny(m_events, a_timeout);
			}
			catch
			{
				indexEvent = WaitFailed;
			}

			return indexEvent;
		}

		public int Wait()
		{
			return Wait(Timeout.Infinite);
		}

		#endregion Methods
	}

	/// <summary>
	/// This class provides the close and task events shared by a connection task queue and its background observer.
	/// </summary>
	public class ATWcfConnectionMonitorEvents
	{
		/// <summary>
		/// WaitAny error indicator.
		/// </summary>
		public const int WaitFailed = -10;
		/// <summary>
		/// Timeout error indicator returned by WaitApi
		/// </summary>
		public const int WaitTimeout = 0x102;

		/// <summary>
		/// WaitAny indicator for signalled event Close
		/// </summary>
		public const int WaitClose = 0;
		/// <summary>
		/// WaitAny indicator for signalled event Task
		/// </summary>
		public const int WaitTask = 1;

		// -----------------------------------------------------------------------
		// --- attributes -------------------------------------------------------
		// -----------------------------------------------------------------------
		#region Attributes

		/// <summary>
		/// True is this object is already disposed.
		/// </summary>
		private bool m_disposed;

		/// <summary>
		/// Close event, stays signalled once it is set.
		/// </summary>
		private System.Threading.ManualResetEvent m_evClose;

		/// <summary>
		/// Task event, reset automatically after a waiting thread is released.
		/// </summary>
		private System.Threading.AutoResetEvent m_evTask;

		/// <summary>
		/// A collection with all event objects, it's order is not be changed or the enumerations are not plausible anymore.
		/// </summary>
		private System.Threading.WaitHandle[] m_events;

		/// <summary>
		/// Sync object for disposing.
		/// </summary>
		private object m_lock = new object();

		#endregion Attributes

		//




		// -----------------------------------------------------------------------
		// --- construction -----------------------------------------------------
		// -----------------------------------------------------------------------
		#region Construction

		public ATWcfConnectionMonitorEvents()
		{
			init();
		}

		/// <summary>
		/// The finalizer only calls dispose(false), which returns at once, so it never touches the
		/// managed handles.
		/// </summary>
		~ATWcfConnectionMonitorEvents()
		{
			dispose(false);
		}

		/// <summary>
		/// Dispose of the object.
		/// </summary>
		public void Dispose()
		{
			dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Same as Dispose echoing the WCF ClientBase API.
		/// </summary>
		public void Close()
		{
			Dispose();
		}

		#endregion Construction

		//





		// -----------------------------------------------------------------------
		// --- methods ----------------------------------------------------------
		// -----------------------------------------------------------------------
		#region Methods

		private int init()
		{
			m_evClose = new System.Threading.ManualResetEvent(false);
			// AutoResetEvent merges several signals into one wake-up, so the worker must empty the
			// queue per wake-up. Next re-signals for that reason.
			m_evTask = new System.Threading.AutoResetEvent(false);
			m_events = new System.Threading.WaitHandle[2];
			// The index constants are used as positions in the array, so WaitAny's return maps to
			// WaitClose and WaitTask.
			m_events[WaitClose] = m_evClose;
			m_events[WaitTask] = m_evTask;
			return 0;
		}

		private void dispose(bool disposing)
		{
			// This check runs without the lock. The second check inside the lock is the one that
			// stops two threads from closing the handles twice.
			if (m_disposed)
				return;
			if (disposing == false)
				return;

			lock (m_lock)
			{
				if (m_disposed)
					return;
				m_disposed = true;

				if (m_evClose != null)
				{
					// m_events still refers to the closed handles, so a later Wait that passes the
					// m_disposed check fails inside WaitAny and returns WaitFailed.
					m_evClose.Close();
				}
				if (m_evTask != null)
				{
					m_evTask.Close();
				}
			}
		}

		/// <summary>
		/// Wait for the close or task event to be signalled.
		/// </summary>
		public int Wait(int a_timeout)
		{
			if (m_disposed)
			{
				return WaitFailed;
			}
			if (m_events == null)
			{
				return WaitFailed;
			}

			int indexEvent = 0;
			try
			{
				indexEvent = System.Threading.WaitHandle.WaitAny(m_events, a_timeout);
			}
			catch
			{
				indexEvent = WaitFailed;
			}

			return indexEvent;
		}

		public int Wait()
		{
			return Wait(Timeout.Infinite);
		}

		/// <summary>
		/// Signal the close event.
		/// </summary>
		public bool SignalClose()
		{
			if (m_disposed)
			{
				return false;
			}
			if (m_evClose == null)
			{
				return false;
			}

			bool isSucceed = false;
			try
			{
				// Set on a closed handle throws. That becomes false, just like the disposed check
				// before it.
				isSucceed = m_evClose.Set();
			}
			catch
			{
				isSucceed = false;
			}
			return isSucceed;
		}

		/// <summary>
		/// Signal the task event.
		/// </summary>
		public bool SignalTask()
		{
			if (m_disposed)
			{
				return false;
			}
			if (m_evTask == null)
			{
				return false;
			}

			bool isSucceed = false;
			try
			{
				isSucceed = m_evTask.Set();
			}
			catch
			{
				isSucceed = false;
			}
			return isSucceed;
		}

		/// <summary>
		/// Create the events for a worker thread, sharing the close and task events of this object.
		/// </summary>
		public WcfConnectionWorkerEvents CreateWorkerEvents(System.Threading.EventWaitHandle a_waitThread)
		{
			if (m_evClose == null)
			{
				return null;
			}
			if (m_evTask == null)
			{
				return null;
			}
			if (a_waitThread == null)
			{
				return null;
			}

			// The worker sees close at index 0, its own thread event at 1 and the shared task
			// event at 2. The handles are shared, not copied, so closing this object affects the
			// worker too.
			WcfConnectionWorkerEvents workerEvents = new WcfConnectionWorkerEvents(m_evClose, a_waitThread, m_evTask);
			return workerEvents;
		}

		#endregion Methods
	}
}
