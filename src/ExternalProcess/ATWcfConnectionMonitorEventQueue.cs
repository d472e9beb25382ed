using System;
using System.Linq;
using System.Collections.Generic;

using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.ExternalProcess
{
	/// <summary>
	/// This object maintains a thread-safe queue of tasks for a background connection thread.
	/// </summary>
	internal class ATWcfConnectionMonitorEventQueue
	{
		/// <summary>
		/// Queue error: object disposed before or during processes
		/// </summary>
		public const int ErrorDisposed = -10001;
		/// <summary>
		/// Queue error: exception occurred at queue level
		/// </summary>
		public const int ErrorException = -10002;
		/// <summary>
		/// Queue error: object inactive
		/// </summary>
		public const int ErrorInactive = -10006;

		// -----------------------------------------------------------------------
		// --- member variables -------------------------------------------------
		// -----------------------------------------------------------------------
		#region Member variables

		/// <summary>
		/// Sync object for all thread-safe protections of this class.
		/// </summary>
		private readonly object m_lock = new object();

		/// <summary>
		/// True if this object is disposed.
		/// </summary>
		private bool m_disposed;

		/// <summary>
		/// True if this queue is active, False if all tasks are to be cancelled.
		/// </summary>
		private bool m_active = true;

		/// <summary>
		/// The task queue this object is working on. List<>() is not thread-safe, synchronisation is done on m_lock.
		/// </summary>
		private List<IWcfConnectionTask> m_taskQueue;

		/// <summary>
		/// Event object of this queue, shared with a background observer that waits for the task and close signals.
		/// </summary>
		private ATWcfConnectionMonitorEvents m_refTaskEvents;

		#endregion Member variables

		//



		// -----------------------------------------------------------------------
		// --- object lifecycle -------------------------------------------------
		// -----------------------------------------------------------------------
		#region Object lifecycle

		/// <summary>
		/// Instantiate a thread-safe task queue for a background connection thread.
		/// </summary>
		public ATWcfConnectionMonitorEventQueue(ATWcfConnectionMonitorEvents a_taskQueueEvents)
		{
			// The events object is shared, not owned. Dispose of this queue does not close it.
			init(a_taskQueueEvents);
		}

		/// <summary>
		/// Dispose of this queue and cancel all queued tasks.
		/// </summary>
		public void Dispose()
		{
			lock (m_lock)
			{
				if (m_disposed)
					return;
				// Tasks are cancelled inside m_lock, so a Cancel that calls back into this queue
				// runs on the same thread. Re-entering works because the lock is re-entrant, while
				// another thread would block.
				dispose(true);
			}
		}

		/// <summary>
		/// Same as Dispose echoing the WCF ClientBase API.
		/// </summary>
		public void Close()
		{
			Dispose();
		}

		#endregion Object lifecycle





		// -----------------------------------------------------------------------
		// --- methods ----------------------------------------------------------
		// -----------------------------------------------------------------------
		#region Methods

		private int init(ATWcfConnectionMonitorEvents a_taskQueueEvents)
		{
			m_taskQueue = new List<IWcfConnectionTask>();
			m_refTaskEvents = a_taskQueueEvents;
			return 0;
		}

		private void dispose(bool disposing)
		{
			if (m_disposed)
				return;
			if (disposing == false)
				return;
			m_disposed = true;

			cancelTasks(ref m_taskQueue);
			m_taskQueue = null;
		}

		/// <summary>
		/// Same as Disposed for WCF object.
		/// </summary>
		public bool IsClosed()
		{
			lock (m_lock)
			{
				if (m_disposed)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Signal a close on the event queue that is shared with the background observer, regardless of whether this queue is already disposed. Thread-saftey
		/// is guaranteed without owned locks of this queue.
		/// 
		/// This is the version for a ClientBase. After SignalClose, a call to Dispose is expected to provide cleanup on a higher level of discipline.
		/// </summary>
		public bool SignalClose()
		{
			bool isSucceed = false;
			ATWcfConnectionMonitorEvents refWaiter = null;
			// Reads the field into a local without this queue's lock. The comment below gives the
			// deadlock reason for that.
			System.Threading.Interlocked.Exchange(ref refWaiter, m_refTaskEvents);
			if (refWaiter != null)
			{
				// calling between (!) locks to prevent a deadlock between CancelWait->Wait in WaiterEvents
				isSucceed = refWaiter.SignalClose();
			}
			return isSucceed;
		}

		/// <summary>
		/// Add a connection task request to this queue, with priority (0: default, low priority, 1: higher priority than the default tasks already queued).
		/// The task is queued in the appropriate queue, which in turn is processed one after another by a background connection observer.
		/// </summary>
		public int Add(IWcfConnectionTask a_query, WcfConnectionTaskPriority a_priority)
		{
			int errorValue = AddTask(a_query, a_priority);
			return errorValue;
		}

		/// <summary>
		/// Queue a connection task request with priority and a signal event. Returns ErrorDisposed if the object is disposed and ErrorInactive if it is inactive.
		/// </summary>
		public int AddTask(IWcfConnectionTask a_query, WcfConnectionTaskPriority a_priority)
		{
			lock (m_lock)
			{
				if (m_disposed)
				{
					return ErrorDisposed;
				}
				// An inactive queue rejects new tasks but still hands out the queued ones. Setting
				// Active to false cancels those.
				if (m_active == false)
				{
					return ErrorInactive;
				}

				if (a_priority == WcfConnectionTaskPriority.Normal)
				{
					m_taskQueue.Add(a_query);
				}
				else
				{
					// Priority tasks go to the front. The newest priority task runs first, so
					// priority tasks run in last-in first-out order among themselves.
					m_taskQueue.Insert(0, a_query);
				}

				// can have an in-synch-signal shared event-sync-object because this object is thread-safe and locked for task queue modification
				signalTask();
			}
			return 0;
		}

		public IWcfConnectionTask Next()
		{
			IWcfConnectionTask taskNext = null;

			lock (m_lock)
			{
				if (m_disposed)
				{
					// no logging here
					return null;
				}

				if (m_taskQueue == null)
				{
					// no logging here
					return null;
				}
				if (m_taskQueue.Count < 1)
				{
					return null;
				}

				taskNext = m_taskQueue.ElementAt(0);
				m_taskQueue.RemoveAt(0);
				// If the queue is now empty, the worker is not woken again. If tasks remain, the
				// task event is set again, because the auto-reset event released only one wait for
				// possibly many adds.
				if (m_taskQueue.Count < 1)
				{
					return taskNext;
				}

				signalTask();
			}
			return taskNext;
		}

		/// <summary>
		/// Thread-safe.
		/// </summary>
		public bool Active
		{
			get
			{
				lock (m_lock)
				{
					return m_active;
				}
			}
			set
			{
				lock (m_lock)
				{
					m_active = value;
				}

				// The cancel runs outside the lock, through CancelTasks, so task callbacks cannot
				// deadlock against m_lock.
				if (value == false)
				{
					this.CancelTasks();
				}
			}
		}

		/// <summary>
		/// Thread-safe.
		/// </summary>
		public void CancelTasksWithLock()
		{
			lock (m_lock)
			{
				cancelTasks(ref m_taskQueue);
			}
		}

		/// <summary>
		/// Thread-safe.
		/// List to cancel is released within lock in order to avoid any re-entrance protection issues when cancelling.
		/// </summary>
		public void CancelTasks()
		{
			System.Collections.Generic.List<IWcfConnectionTask> releasedQueue;
			lock (m_lock)
			{
				releasedQueue = releaseQueue(ref m_taskQueue);

				// lose scope here to protect the rest of the attributes
			}

			// Cancelled outside the lock, and each task's exceptions are swallowed. Tasks added
			// after the release stay queued.
			CancelTasks(releasedQueue);
		}

		/// <summary>
		/// Thread-safe.
		/// </summary>
		public void CancelTasks(WcfConnectionTaskType a_queryType)
		{
			lock (m_lock)
			{
				cancelTasks(a_queryType, ref m_taskQueue);
			}
		}

		#endregion Methods

		//



		// -----------------------------------------------------------------------
		// --- mediator methods -------------------------------------------------
		// -----------------------------------------------------------------------
		#region Mediator methods

		/// <summary>
		/// Cancel a task list, which has been extracted from the queue under synchronisation lock. Exceptions thrown by a cancelled task are ignored.
		/// </summary>
		/// <param name="a_taskQueue"></param>
		public static void CancelTasks(System.Collections.Generic.List<IWcfConnectionTask> a_taskQueue)
		{
			if (a_taskQueue == null)
			{
				// nothing to do
				return;
			}
			foreach (IWcfConnectionTask task in a_taskQueue)
			{
				if (task != null)
				{
					// catch exception here if the cancel request resulted in callbacks and event handlers
					try
					{
						task.Cancel();
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Signal the object for connection tasks on the event wait handle, in order to trigger the observer. This method must be called
		/// within the object's thread synchronisation context, because it is not thread-safe.
		/// </summary>
		private bool signalTask()
		{
			if (m_refTaskEvents == null)
			{
				// nothing to do
				return false;
			}
			bool isSucceed = m_refTaskEvents.SignalTask();
			return isSucceed;
		}

		/// <summary>
		/// Only called within lock of this object. The queue is replaced by an empty one and all released tasks are cancelled.
		/// </summary>
		/// <param name="a_queue"></param>
		private void cancelTasks(ref System.Collections.Generic.List<IWcfConnectionTask> a_queue)
		{
			System.Collections.Generic.List<IWcfConnectionTask> releasedQueue = a_queue;
			a_queue = new System.Collections.Generic.List<IWcfConnectionTask>();
			if (releasedQueue == null)
			{
				// nothing to do
				return;
			}
			foreach (IWcfConnectionTask task in releasedQueue)
			{
				if (task != null)
				{
					// As in the static CancelTasks, an exception from Cancel is caught here,
					// so the remaining released tasks are still cancelled.
					try
					{
						task.Cancel();
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Only called within lock of this object. All tasks of the given type are cancelled, the other tasks are kept in the queue.
		/// </summary>
		/// <param name="a_queue"></param>
		private void cancelTasks(WcfConnectionTaskType a_taskType, ref System.Collections.Generic.List<IWcfConnectionTask> a_queue)
		{
			System.Collections.Generic.List<IWcfConnectionTask> releasedQueue = a_queue;
			a_queue = new System.Collections.Generic.List<IWcfConnectionTask>();
			if (releasedQueue == null)
			{
				// nothing to do
				return;
			}
			foreach (IWcfConnectionTask task in releasedQueue)
			{
				if (task != null)
				{
					// Null entries are dropped, and tasks of other types are kept in their old
					// order.
					if (a_taskType == task.TaskType)
					{
						try
						{
							task.Cancel();
						}
						catch
						{
						}
					}
					else
					{
						a_queue.Add(task);
					}
				}
			}
		}

		/// <summary>
		/// Only called within lock of this object. The queue is replaced by an empty one and the released tasks are returned,
		/// so that they can be cancelled outside this lock.
		/// </summary>
		/// <param name="a_queue"></param>
		private System.Collections.Generic.List<IWcfConnectionTask> releaseQueue(ref System.Collections.Generic.List<IWcfConnectionTask> a_queue)
		{
			System.Collections.Generic.List<IWcfConnectionTask> releasedQueue = a_queue;
			a_queue = new System.Collections.Generic.List<IWcfConnectionTask>();
			return releasedQueue;
		}

		#endregion Mediator methods
	}
}
