/*
 * Runs one background worker thread that waits on a shared event object and dispatches three kinds
 * of wake-ups: a queued connection task, a periodic timeout, or a close signal. Subclasses plug in
 * behaviour through OnSignalStartup, OnSignalTimeout and OnSignalTask; each hook returns whether
 * the loop should keep going, and an exception from a hook is treated as continue. Start creates
 * the task queue and thread, AddTask feeds the queue, SuspendMonitor and ResumeMonitor toggle
 * whether tasks and timeouts are acted on, and Close or Dispose marks the object disposed and
 * signals the loop to stop. State changes raise ConnectionStateChanged with the old and new value.
 */
using System;
using System.ServiceModel;
using System.Threading;

using CALBEREL.Atlas.Log;


namespace CALBEREL.Atlas.ExternalProcess.Server
{
    public class ATWcfConnectionMonitor : IDisposable
    {

        public const string LogClass = "ATWcfConnectionMonitor";

        private const int DefaultCheckTimeInMs = 120000;

        private const int DefaultCheckTimeWhileErrorStateInMs = 60000;

        public event EventHandler<ATWcfConnectionStateEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Removes all ConnectionStateChanged subscribers at once by setting the backing delegate
        /// to null.
        /// </summary>
        public void ClearConnectionStateChanged()
        {
            try
            {
                ConnectionStateChanged = null;
            }
            catch
            {

            }
        }

        public ATWcfConnectionMonitor(IATLog a_log) : this(a_log, DefaultCheckTimeInMs, DefaultCheckTimeWhileErrorStateInMs)
        {

        }

        public int ErrorDisposed = -10001;

        /// <summary>
        /// Returned by StartupMonitor when creating the queue throws; 0 means success.
        /// </summary>
        public int ErrorException = -10002;

        protected bool m_disposed = false;

        protected readonly object m_lock = new object();

        /// <summary>
        /// Volatile so the worker thread sees a stop request from DisposeConnectionMonitorSafe or
        /// ShutdownMonitor without taking m_lock.
        /// </summary>
        private volatile bool m_continueThread = true;

        /// <summary>
        /// When false, timeouts are skipped and dequeued tasks are cancelled instead of run, while
        /// the thread keeps looping.
        /// </summary>
        private bool m_monitorActive = false;

        /// <summary>
        /// Timeout passed to m_events.Wait on every loop iteration.
        /// </summary>
        protected readonly int m_checkTimeInMs;

        protected readonly int m_checkTimeWhileErrorStateInMs;

        /// <summary>
        /// The object the worker blocks on; it is also handed to the task queue, and SignalClose on
        /// it wakes the worker with WaitClose.
        /// </summary>
        private readonly ATWcfConnectionMonitorEvents m_events = new ATWcfConnectionMonitorEvents();

        protected readonly IATLog m_log;

        /// <summary>
        /// Holds the enum's default value until Start assigns Udef through State.
        /// </summary>
        protected ATWcfConnectionState m_state;

        /// <summary>
        /// Created by Start, read without the lock by the worker thread, and set to null by
        /// CloseTasksSafe.
        /// </summary>
        private ATWcfConnectionMonitorEventQueue m_tasks;

        /// <summary>
        /// Set back to null only by ShutdownMonitor.
        /// </summary>
        private Thread m_thread;


        public ATWcfConnectionMonitor(IATLog a_log, int a_checkTimeInMs, int a_checkTimeWhileErrorStateInMs)
        {
            m_log = ATLogVerifier.Verify(a_log);
            m_checkTimeInMs = a_checkTimeInMs;
            m_checkTimeWhileErrorStateInMs = a_checkTimeWhileErrorStateInMs;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Close();
        }

        #endregion


        public virtual void Close()
        {
            DisposeConnectionMonitorSafe(true);
        }

        /// <summary>
        /// m_continueThread is cleared before the disposed check, so even a repeated call asks the
        /// loop to stop. The unlocked check is a fast path, and the second check under the lock
        /// ensures only the first caller runs CloseMonitorSafe.
        /// </summary>
        protected void DisposeConnectionMonitorSafe(bool a_disposing)
        {
            m_continueThread = false;
            if (m_disposed)
            {
                return;
            }

            lock (m_lock)
            {
                if (m_disposed)
                {
                    return;
                }
                m_disposed = true;

                CloseMonitorSafe();

            }

        }

        /// <summary>
        /// Close is signalled first so a waiting worker wakes with WaitClose; after that the queue
        /// and then the event object are disposed.
        /// </summary>
        protected void CloseMonitorSafe()
        {
            SignalCloseSafe();
            CloseTasksSafe();
            CloseEventsSave();
        }

        protected void SignalCloseSafe()
        {
            try
            {
                if (m_events != null)
                {
                    m_events.SignalClose();
                }
            }
            catch
            {
            }
        }

        protected void CloseEventsSave()
        {
            try
            {
                if (m_events != null)
                {
                    m_events.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The field is cleared before disposing, so code that reads m_tasks afterwards sees null
        /// rather than a disposed queue; AddTask, for example, then returns false.
        /// </summary>
        protected void CloseTasksSafe()
        {
            try
            {
                ATWcfConnectionMonitorEventQueue tasks = m_tasks;
                m_tasks = null;

                if (tasks != null)
                {
                    tasks.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.WARNING(ex);
            }
        }


        /// <summary>
        /// The unlocked read is a fast path; the locked read waits for a dispose that holds the
        /// lock to finish before answering.
        /// </summary>
        public bool IsDisposedSynchronized()
        {
            if (m_disposed)
            {
                return true;
            }
            lock (m_lock)
            {
                return m_disposed;
            }
        }


        public ATWcfConnectionState State
        {
            get
            {
                return m_state;
            }
            // Ignored after dispose. The event fires only when the value actually changes, so
            // setting Udef over Udef raises nothing; a handler exception is logged as a warning
            // and does not reach the setter's caller.
            protected set
            {
                if (m_disposed)
                {
                    return;
                }

                ATWcfConnectionState oldState = m_state;
                m_state = value;
                if (oldState != m_state)
                {
                    try
                    {
                        var handler = ConnectionStateChanged;
                        if (handler != null)
                        {
                            handler(this, new ATWcfConnectionStateEventArgs(oldState, m_state));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WARNING(ex);
                    }
                }
            }
        }

        public Exception LastException
        {
            get;
            private set;
        }

        public DateTime LastCheckTime
        {
            get;
            private set;
        }


        /// <summary>
        /// Resets the state to Udef, raising the change event if it was another, then creates the
        /// queue and starts the thread. It returns false only when queue creation failed.
        /// </summary>
        public virtual bool Start()
        {
            lock (m_lock)
            {
                m_monitorActive = true;
                State = ATWcfConnectionState.Udef;

                int hr = StartupMonitor();
                if (hr == 0)
                {                    
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false once disposed; otherwise turns activity back on for both the flag and the
        /// task queue.
        /// </summary>
        public bool ResumeMonitor()
        {
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return false;
                }

                return ResumeMonitoring();
            }
        }

        public bool SuspendMonitor()
        {
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return false;
                }

                return SuspendMonitoring();
            }
        }

        public bool IsMonitorSuspended()
        {
            lock (m_lock)
            {
                return !m_monitorActive;
            }
        }


        public bool MonitorActive
        {
            get
            {
                lock (m_lock)
                {
                    return m_monitorActive;
                }
            }
            // The flag is written under the lock, then ResumeMonitor or SuspendMonitor sets it
            // again and also switches the queue; after dispose only the flag changes.
            set
            {
                lock (m_lock)
                {
                    m_monitorActive = value;
                }
                if(value )
                {
                    ResumeMonitor();
                }
                else
                {
                    SuspendMonitor();
                }
            }
        }

        /// <summary>
        /// The field is read once into a local, so a concurrent ShutdownMonitor setting it to null
        /// cannot cause a null dereference between the check and IsAlive.
        /// </summary>
        public bool IsMonitorAlive()
        {
            try
            {
                Thread thr = m_thread;
                if(thr == null )
                {
                    return false;
                }
                return thr.IsAlive;
            }
            catch(Exception ex)
            {
                Logger.WARNING(ex);
            }
            return false;
        }


        /// <summary>
        /// Queues the task at Normal priority and returns true only when the queue reports 0; null
        /// tasks and calls after dispose are rejected.
        /// </summary>
        public bool AddTask(IWcfConnectionTask a_task)
        {
            if (m_disposed)
            {
                return false;
            }

            if(a_task == null )
            {
                return false;
            }
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return false;
                }

                // m_tasks is only created by Start, so calling this before Start returns false.
                ATWcfConnectionMonitorEventQueue tasks = m_tasks;
                if (tasks == null)
                {
                    return false;
                }
                int hr = tasks.AddTask(a_task, WcfConnectionTaskPriority.Normal);
                if (hr == 0)
                {
                    return true;
                }
            }
            
            return false;
        }


        /// <summary>
        /// Creates the queue only when none exists, so a second Start reuses the current queue
        /// unless Close has already cleared it.
        /// </summary>
        private void initMonitorIfNecessary()
        {
            if (m_tasks == null)
            {
                m_tasks = new ATWcfConnectionMonitorEventQueue(m_events);
            }
        }

        /// <summary>
        /// While suspended it returns true without running the hook, so the loop keeps waiting; the
        /// hook itself runs outside m_lock.
        /// </summary>
        protected virtual bool OnMonitorTimeout()
        {
            if (m_disposed)
            {
                return false;
            }

            lock (m_lock)
            {
                if (m_disposed)
                {
                    return false;
                }
                 
                if (!m_monitorActive)
                {                    
                    return true;
                }
            }
            

            return CallOnSignalTimeoutSafe();
        }

        /// <summary>
        /// Handles at most one task per wake-up. An empty queue or a throwing Next yields true, and
        /// a task dequeued while suspended is cancelled rather than run; m_monitorActive is read
        /// here without the lock.
        /// </summary>
        protected virtual bool OnMonitorTask()
        {
            ATWcfConnectionMonitorEventQueue tasks = m_tasks;
            if (tasks == null)
            {
                return false;
            }

            IWcfConnectionTask task = null;
            try
            {
                task = tasks.Next();
            }
            catch
            {
                // Ignore
            }
            if(task == null )
            {
                return true;
            }

            
            if(!m_monitorActive )
            {
                try
                {
                    task.Cancel();
                }
                catch
                {
                    // Ignore
                }

                return true;
            }

            return CallOnSignalTaskSafe(task);
        }

        protected virtual bool OnMonitorStartup()
        {
            return CallOnSignalStartupSafe();
        }

        /// <summary>
        /// Each of these wrappers returns false, which ends the loop, if the object was disposed
        /// before or after the hook ran, whatever the hook returned.
        /// </summary>
        private bool onMonitorStartupImpl()
        {
            if(m_disposed )
            {
                return false;
            }

            bool bRC = OnMonitorStartup();

            // We have to check the disposed flag more than once to avoid a race condition
            if (m_disposed)
            {
                return false;
            }

            return bRC;
        }

        private bool onMonitorTaskImpl()
        {
            if (m_disposed)
            {
                return false;
            }

            bool bRC = OnMonitorTask();

            // We have to check the disposed flag more than once to avoid a race condition
            if (m_disposed)
            {
                return false;
            }

            return bRC;
        }

        private bool onMonitorTimeoutImpl()
        {
            if (m_disposed)
            {
                return false;
            }

            bool bRC = OnMonitorTimeout();

            // We have to check the disposed flag more than once to avoid a race condition
            if (m_disposed)
            {
                return false;
            }

            return bRC;
        }


        /// <summary>
        /// The flag is cleared before the queue is touched; before Start m_tasks is null, so the
        /// queue assignment throws, the error is logged and false is returned with the flag already
        /// false.
        /// </summary>
        protected bool SuspendMonitoring()
        {
            try
            {
                m_monitorActive = false;
                m_tasks.Active = false;

                return true;
            }
            catch (Exception ex)
            {
                // Log
                Logger.ERROR(ex);
            }
            return false;
        }

        /// <summary>
        /// The flag is set before the queue, so before Start the flag ends up true even though
        /// false is returned.
        /// </summary>
        protected bool ResumeMonitoring()
        {
            try
            {
                m_monitorActive = true;
                m_tasks.Active = true;

                return true;
            }
            catch (Exception ex)
            {
                // Log
                Logger.ERROR(ex);
            }
            return false;
        }

        private void closeMonitor()
        {
            CloseMonitorSafe();

        }


        /// <summary>
        /// The thread is started only when the queue was created; it is an MTA background thread,
        /// so it does not keep the process alive on its own.
        /// </summary>
        protected int StartupMonitor()
        {
            int rc = 0;

            try
            {
                // Allow only one reading thread per monitor
                initMonitorIfNecessary();
            }
            catch (Exception ex)
            {
                rc = ErrorException;

                Logger.ERROR(ex);
            }
            if (rc != 0)
            {
                return rc;
            }

            m_thread = new Thread(threadMain);
            m_thread.SetApartmentState(ApartmentState.MTA);
            m_thread.IsBackground = true;
            m_thread.Start();

            return rc;
        }

        /// <summary>
        /// Stops the loop, wakes it through the queue, waits for the thread to exit, then closes
        /// the queue and events. Join has no timeout, so this blocks until the current hook
        /// returns, and calling it from the worker thread itself would wait on itself forever.
        /// </summary>
        protected int ShutdownMonitor()
        {
            m_continueThread = false;
            if (m_tasks != null)
            {
                m_tasks.SignalClose();
            }

            if (m_thread != null)
            {
                try
                {
                    m_thread.Join();
                }
                catch
                {
                    // Ignore thrain join exception
                }
            }

            closeMonitor();

            m_thread = null;

            return 0;
        }



        /// <summary>
        /// Top-level entry of the worker thread: every exception is caught and logged, and a thread
        /// abort is reset so the method simply ends.
        /// </summary>
        private void threadMain()
        {
            try
            {
                threadMainImpl();
            }
            catch (System.Threading.ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

                // Not handled
            }
            catch (Exception ex)
            {
                // get detailed info
                string exceptionInfo = ex.Message;

                // Ignore all exception because we are at the top level
                Logger.ERROR(ex);
            }

        }

        /// <summary>
        /// Runs the startup hook once, then loops: WaitClose exits, WaitTask handles one task,
        /// WaitTimeout runs the timeout hook, and any other result ends the loop. After each
        /// handled wake-up it also stops on dispose or a stop request. On exit it calls
        /// closeMonitor, so the queue and events are closed even when the loop ended because a hook
        /// returned false.
        /// </summary>
        private void threadMainImpl()
        {
            bool bContinue = true;
            int timeout = m_checkTimeInMs;

            bContinue = onMonitorStartupImpl();
            while (bContinue)
            {                
                int waitResult = m_events.Wait(timeout);

                if (waitResult == ATWcfConnectionMonitorEvents.WaitClose)
                {
                    // Event: disposed

                    bContinue = false;
                    break;
                }
                else if (ATWcfConnectionMonitorEvents.WaitTask == waitResult)
                {

                    // Event: Signal   - task / event in queue
                    bContinue = onMonitorTaskImpl();
                }
                else if (ATWcfConnectionMonitorEvents.WaitTimeout == waitResult)
                {
                    // Event: Timeout signaled. Signals internal timeout
                    
                    bContinue = onMonitorTimeoutImpl();
                }
                else
                {
                    bContinue = false;
                    break;
                }


                // Check if disposed
                if (m_disposed)
                {
                    bContinue = false;
                    break;
                }

                // Check if we shall continue
                if (!m_continueThread)
                {
                    bContinue = false;
                    break;
                }

            } // while ...

            try
            {
                closeMonitor();
            }
            catch( Exception ex )
            {
                Logger.ERROR(ex);
            }
        }


        /// <summary>
        /// An exception from the hook counts as true, so a failing startup or task hook does not
        /// stop the monitor; the timeout variant below also logs the exception and returns false
        /// once disposed.
        /// </summary>
        protected bool CallOnSignalStartupSafe()
        {
            try
            {
                return OnSignalStartup();
            }
            catch
            {
            }
            return true;
        }

        protected bool CallOnSignalTimeoutSafe()
        {
            bool bRC;
            try
            {
                bRC = OnSignalTimeout();
            }
            catch( Exception ex )
            {
                Logger.WARNING(ex);
                bRC = true;
            }

            // We have to check the disposed flag more than once to avoid a race condition
            if (m_disposed)
            {
                return false;
            }
            return bRC;
        }

        protected bool CallOnSignalTaskSafe(IWcfConnectionTask task)
        {
            try
            {
                return OnSignalTask(task);
            }
            catch
            {
            }
            return true;
        }


        /// <summary>
        /// The default hooks do nothing and keep the loop running.
        /// </summary>
        protected virtual bool OnSignalStartup()
        {
            return true;
        }

        protected virtual bool OnSignalTimeout()
        {
            return true;
        }

        protected virtual bool OnSignalTask(IWcfConnectionTask a_task)
        {
            return true;
        }

        


        protected virtual string getLogClass()
        {
            return LogClass;
        }


        protected IATLog Logger
        {
            get
            {
                return m_log;
            }
        }

        /// <summary>
        /// Exposes m_lock to subclasses so they can synchronize with Start, suspend, resume and
        /// dispose.
        /// </summary>
        protected object Lock
        {
            get
            {
                return m_lock;
            }
        }

        protected bool IsDisposed
        {
            get
            {
                return m_disposed;
            }
        }

        protected bool IsActive
        {
            get
            {
                return m_monitorActive;
            }
        }


        /// <summary>
        /// A null factory or a missing logger makes this a no-op; otherwise the factory is passed
        /// to TRACE unevaluated.
        /// </summary>
        protected void logTrace(Func<object> a_msgFunc)
        {
            if (a_msgFunc == null)
            {
                return;
            }
            IATLog logger = m_log;
            if (logger == null)
            {
                return;
            }
            logger.TRACE(a_msgFunc);
        }

    }


    /// <summary>
    /// Carries the old and new ATWcfConnectionState of a change; both monitors' State setters raise
    /// it.
    /// </summary>
    public class ATWcfConnectionStateEventArgs : EventArgs
    {
        public ATWcfConnectionState OldState
        {
            get;
            private set;
        }

        public ATWcfConnectionState NewState
        {
            get;
            private set;
        }

        public ATWcfConnectionStateEventArgs( ATWcfConnectionState a_oldState, ATWcfConnectionState a_newState)
        {
            OldState = a_oldState;
            NewState = a_newState;
        }
    }
}
