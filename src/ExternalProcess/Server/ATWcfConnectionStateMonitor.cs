/*
 * Polls a connection's health with a caller-supplied check delegate on a one-shot
 * System.Threading.Timer that is re-armed after every check, using a shorter interval while the
 * state is Closed. Start arms the timer and marks the monitor active; Suspend only clears the
 * active flag so later ticks return at once, and Resume re-arms the timer. ChangeToErrorState lets
 * a caller force Closed and switch to the error interval immediately. Each state change raises
 * ConnectionStateChanged, and Close or Dispose tear down the timer.
 */
using System;
using System.ServiceModel;
using System.Threading;

using CALBEREL.Atlas.Log;


namespace CALBEREL.Atlas.ExternalProcess.Server
{

    public class ATWcfConnectionStateMonitor : IDisposable
    {

        /// <summary>
        /// The check reports the new state and any exception through out parameters, and checkState
        /// stores both after the call.
        /// </summary>
        public delegate void CheckStateDelegate( out ATWcfConnectionState a_newState, out Exception a_exception );

        /// <summary>
        /// Defaults: 120000 ms between checks while not Closed, 60000 ms while Closed.
        /// </summary>
        private const int DefaultCheckTimeInMs = 120000;

        private const int DefaultCheckTimeWhileErrorStateInMs = 60000;

        private readonly object m_lock = new object();

        /// <summary>
        /// Only the write side is used, as a try-lock that keeps two timer callbacks from running a
        /// check at the same time.
        /// </summary>
        private readonly ReaderWriterLockSlim m_runningLock = new ReaderWriterLockSlim();

        public event EventHandler<ATWcfConnectionStateEventArgs> ConnectionStateChanged;

        private bool m_disposed = false;

        /// <summary>
        /// Read by each timer tick; false makes the tick return without checking or re-arming,
        /// which is how Suspend stops polling.
        /// </summary>
        private bool m_active = false;

        private Timer m_timer;

        private ATWcfConnectionState m_state;

        private readonly int m_checkTimeInMs;

        private readonly int m_checkTimeWhileErrorStateInMs;

        private readonly IATLoggingEx m_log;

        private readonly CheckStateDelegate m_checkState;


        public ATWcfConnectionStateMonitor(IATLoggingEx a_log, CheckStateDelegate a_checkState) : this(a_log, a_checkState, DefaultCheckTimeInMs, DefaultCheckTimeWhileErrorStateInMs)
        {

        }

        public ATWcfConnectionStateMonitor(IATLoggingEx a_log, CheckStateDelegate a_checkState, int a_checkTimeInMs, int a_checkTimeWhileErrorStateInMs)
        {
            m_log = a_log;

            m_checkState = a_checkState;
            m_checkTimeInMs = a_checkTimeInMs;
            m_checkTimeWhileErrorStateInMs = a_checkTimeWhileErrorStateInMs;

            // The timer is created with an Infinite due time, so nothing runs until Start or
            // Resume arms it.
            initTimerIfNecessary();
        }


        #region IDisposable Members

        public void Dispose()
        {
            dispose(true);
        }

        #endregion


        /// <summary>
        /// The unlocked test skips the lock for a repeated call, and the locked test makes the
        /// teardown run only once.
        /// </summary>
        private void dispose(bool a_disposing)
        {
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

                try
                {
                    closeTimer();
                }
                catch (Exception)
                {
                    // Ignore
                }
            }
        }


        public ATWcfConnectionState State
        {
            get
            {
                return m_state;
            }
            // Ignored after dispose and raised only on an actual change. Handlers run on the
            // setting thread, typically a timer thread, while m_lock is held.
            private set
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
                        logWarning("ATWcfConnectionStateMonitor.State", ex);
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
        /// m_state is written directly, so resetting to Udef raises no change event, and since Udef
        /// is not Closed the first check comes after m_checkTimeInMs. After Close, activateTimer
        /// creates a new timer.
        /// </summary>
        public void Start()
        {
            lock (m_lock)
            {
                m_active = true;
                m_state = ATWcfConnectionState.Udef;

                activateTimer();
            }
        }

        /// <summary>
        /// Close does not set m_disposed, so Start or Resume can later create a new timer.
        /// </summary>
        public void Close()
        {
            closeTimerSynced();
        }

        public void Resume()
        {
            activateTimerSynced();
        }

        public void Suspend()
        {
            deactivateTimerSynced();
        }


        /// <summary>
        /// Ignored while inactive. Otherwise it stores the exception, sets Closed (raising the
        /// event if the state differed) and restarts the timer with the error interval, replacing
        /// any pending due time: with the defaults, the next check runs 60000 ms from now instead
        /// of up to 120000 ms.
        /// </summary>
        public void ChangeToErrorState(Exception a_exception)
        {
            bool active = m_active;
            if (!active)
            {
                return;
            }

            LastException = a_exception;
            setStateAndStartTimerSynced(ATWcfConnectionState.Closed);
        }

        private void initTimerIfNecessary()
        {
            if (m_timer == null)
            {
                m_timer = new Timer(onTimerElapsed, null, Timeout.Infinite, Timeout.Infinite);
            }
        }


        /// <summary>
        /// Waits up to one second for the write lock and drops this tick if another tick still
        /// holds it; the dropped tick does not re-arm the timer, but the running tick re-arms it
        /// when it finishes.
        /// </summary>
        private void onTimerElapsed(object a_state)
        {
            bool active = m_active;
            if (!active)
            {
                return;
            }
            if (!m_runningLock.TryEnterWriteLock(1000))
            {
                return;
            }

            try
            {
                timerMain();
            }
            finally
            {
                m_runningLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// adjustTimer in the finally block re-arms after every check, even a failed one, which
        /// keeps the one-shot timer periodic.
        /// </summary>
        private void timerMain()
        {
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

                if (!m_active)
                {
                    return;
                }

                try
                {
                    checkState();
                }
                catch (Exception ex1)
                {
                    logDebug("ATWcfConnectionMonitor.timerMain", ex1);
                }
                finally
                {
                    adjustTimer();
                }
            }
        }


        /// <summary>
        /// When the delegate returns, the finally block stores the state and exception it wrote.
        /// When it throws, the state becomes Closed and the exception is kept, so the following
        /// re-arm uses the error interval. LastCheckTime is local time.
        /// </summary>
        private void checkState()
        {
            ATWcfConnectionState state = this.State;
            Exception exception = null;
            try
            {

                m_checkState(out state, out exception);


                return;
            }
            catch (Exception ex)
            {
                exception = ex;
                state = ATWcfConnectionState.Closed;
            }
            finally
            {
                this.LastCheckTime = DateTime.Now;
                this.LastException = exception;
                this.State = state;
            }
        }

        private void setStateAndStartTimerSynced(ATWcfConnectionState a_state)
        {
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return;
                }

                if (!m_active)
                {
                    return;
                }

                try
                {
                    State = a_state;

                    initTimerIfNecessary();

                    // Closed selects the shorter error interval, any other state the normal one.
                    int timeInMs = State == ATWcfConnectionState.Closed ? m_checkTimeWhileErrorStateInMs : m_checkTimeInMs;
                    if (m_timer != null)
                    {
                        m_timer.Change(timeInMs, Timeout.Infinite);
                    }
                }
                catch (Exception ex)
                {
                    logDebug("ATWcfConnectionMonitor.setStateAndStartTimer", ex);
                }
            }
        }


        private void adjustTimerSynced()
        {
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return;
                }

                adjustTimer();
            }
        }

        /// <summary>
        /// Re-arms as one-shot with period Infinite, so a new tick is scheduled only after the
        /// previous check has finished and ticks do not overlap.
        /// </summary>
        private void adjustTimer()
        {
            if (m_disposed)
            {
                return;
            }
            try
            {
                int timeInMs = State == ATWcfConnectionState.Closed ? m_checkTimeWhileErrorStateInMs : m_checkTimeInMs;
                if (m_timer != null)
                {
                    m_timer.Change(timeInMs, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                logDebug("ATWcfConnectionMonitor.adjustTimer", ex);
            }
        }


        private void activateTimerSynced()
        {
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return;
                }

                activateTimer();
            }
        }

        private void activateTimer()
        {
            try
            {
                m_active = true;

                initTimerIfNecessary();

                int timeInMs = State == ATWcfConnectionState.Closed ? m_checkTimeWhileErrorStateInMs : m_checkTimeInMs;
                m_timer.Change(timeInMs, Timeout.Infinite);
            }
            catch (Exception ex)
            {
                logDebug("ATWcfConnectionMonitor.activateTimer", ex);
            }
        }

        /// <summary>
        /// Only clears the flag and leaves the timer armed; its next tick returns early without
        /// re-arming, so polling stops after at most one more tick.
        /// </summary>
        private void deactivateTimer()
        {
            try
            {
                m_active = false;
            }
            catch (Exception ex)
            {
                logDebug("ATWcfConnectionMonitor.deactivateTimer", ex);
            }
        }

        private void deactivateTimerSynced()
        {
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return;
                }

                deactivateTimer();
            }
        }


        private void closeTimerSynced()
        {
            lock (m_lock)
            {
                closeTimer();
            }
        }

        /// <summary>
        /// Resets the state to Udef without raising the change event, disposes the timer, and nulls
        /// the field in finally so a later Start or Resume creates a new timer.
        /// </summary>
        private void closeTimer()
        {
            try
            {
                m_active = false;
                m_state = ATWcfConnectionState.Udef;
                if (m_timer != null)
                {
                    m_timer.Dispose();
                }
            }
            catch (Exception)
            {
                // Ignore
            }
            finally
            {
                m_timer = null;
            }
        }



        /// <summary>
        /// A missing logger drops the message, and a null function name is logged as na.
        /// </summary>
        private void logDebug(string a_func, Exception a_ex)
        {
            if (m_log == null)
            {
                return;
            }

            string func = a_func ?? "na";
            m_log.LOG_DEBUG(func, a_ex);
        }
        private void logWarning(string a_func, Exception a_ex)
        {
            if (m_log == null)
            {
                return;
            }
            string func = a_func ?? "na";
            m_log.LOG_WARNING(func, a_ex);
        }

    }

}
