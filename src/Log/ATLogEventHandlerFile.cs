/*
 * Writes log entries to dated text files through per-path TraceSources that all handler instances
 * in the process share. A static dictionary keyed by the lower-cased base path holds each
 * TraceSource with a reference count. GetOrCreateTrace opens or reuses a source, and
 * RemoveTraceListener releases it, closing the file when the count reaches zero. PrivWriteLog only
 * queues entries; a single background task per handler drains the queue through the TraceSource,
 * whose ATFileTraceListener adds its own time stamp. A timer started by the static constructor
 * fires shortly after each midnight and moves every open source to a newly dated file.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Timers;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Log
{
    /// <summary>
    /// Log Handler zur Ausgabe der Logsausgabe in eine Datei
    /// Filename-2019-03-06-12-44-56.log
    /// </summary>
    [Serializable()]
    public class ATLogEventHandlerFile : ATLogEventHandler
    {
        #region nested class TraceInfoEntry
        /// <summary>
        /// Bookkeeping for one shared log target: the TraceSource, the base path used to build
        /// dated names again at rollover, and how many holders use it.
        /// </summary>
        private class TraceInfoEntry
        {
            public int Counter { get; set; }

            public TraceSource TraceSource { get; set; }

            public string OriginalFilename { get; set; }

            public TraceInfoEntry(TraceSource a_traceSource, string a_originalFilename)
            {
                this.TraceSource = a_traceSource;
                this.OriginalFilename = a_originalFilename;
                this.Counter = 0;
            }

        }
        #endregion

        #region prv static

        /// <summary>
        /// Keyed by GetKeyFromFileName, so paths that differ only in case share one entry and one
        /// file; every access, including the timer callback, goes through m_dictTraceLock.
        /// </summary>
        private static Dictionary<string, TraceInfoEntry> m_dictTrace;
        static readonly object m_dictTraceLock;
        /// <summary>
        /// One-shot timer (AutoReset false) that the elapsed handler restarts, so the interval is
        /// recomputed against the clock each day.
        /// </summary>
        private static Timer m_renameTimer;

        static ATLogEventHandlerFile()
        {
            m_dictTraceLock = new Object();
            m_dictTrace = new Dictionary<string, TraceInfoEntry>();
            // Starting the timer here means rollover runs from the first use of the type, even
            // before any handler has opened a file.
            InitTimer();
            StartTimer();
        }

        private static string CreateFullDateFilename(string a_filename)
        {
            // Tries numbers 0 to 19, where 0 adds no suffix. For base Log\UCServer and process
            // svc, the candidates are UCServer-<date>-<time>_svc.log, then ..._svc_1.log and so
            // on. After 20 existing names, a GUID suffix is used without checking.
            for (int i = 0; i < 20; i++)
            {
                var filename = CreateFullDateFilenameWithNumber(a_filename, i.ToString());
                if (!File.Exists(filename))
                    return filename;
            }

            return CreateFullDateFilenameWithNumber(a_filename, Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Erstellt einen Logfile-Namen mit zeitlichem Datumsaufsatz
        /// 
        /// Filename-2019-03-06-12-44-56.log
        /// </summary>
        /// <returns></returns>
        private static string CreateFullDateFilenameWithNumber(string a_filename, string a_nr)
        {
            DateTime dt = DateTime.Now;

            // A number that is 0, null or empty yields no suffix, so the first candidate carries
            // only the date and the process name.
            string fileNr = string.IsNullOrEmpty(a_nr) || (a_nr == "0") ? string.Empty : "_" + a_nr;

            string processName = GetProcessName();
            string processInfo = string.IsNullOrEmpty(processName) ? string.Empty : "_" + processName;

            // Year, month, day, hour, minute and second are zero-padded and joined by dashes, then
            // followed by the optional _process and _number parts.
            return string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}{7}{8}.log",
                a_filename, dt.Year.ToString("0000"), dt.Month.ToString("00"),
                dt.Day.ToString("00"), dt.Hour.ToString("00"),
                dt.Minute.ToString("00"), dt.Second.ToString("00"), processInfo, fileNr);
        }

        private static string GetProcessName()
        {
            try
            {
                using (Process p = Process.GetCurrentProcess())
                {
                    string name = p.ProcessName;
                    // A name containing atlas in any casing is left out of file names, and so is a
                    // name that cannot be read, through the catch below.
                    return name.ToLower().Contains("atlas") ? string.Empty : name;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        private static string GetKeyFromFileName(string a_filename)
        {
            // Lower-casing makes the key case-insensitive; the key is the base path without the
            // date, so it stays the same across daily file changes.
            return a_filename.ToLower();
        }

        private static TraceSource GetOrCreateTrace(string a_filename)
        {
            string key = GetKeyFromFileName(a_filename);
            lock (m_dictTraceLock)
            {
                // A hit only raises the reference count; the existing file and its dated name stay
                // as they are.
                if (m_dictTrace.ContainsKey(key))
                {
                    var myDictTraceEntry = m_dictTrace[key];
                    myDictTraceEntry.Counter++;
                    return myDictTraceEntry.TraceSource;
                }

                // A fresh name from ATGuid.NewGuid keeps each TraceSource apart from any other
                // source in the process.
                var myTrace = new TraceSource(ATGuid.NewGuid().ToString());
                var filename = CreateFullDateFilename(a_filename);
                // Clearing removes the listener that a new TraceSource gets by default, so output
                // goes only to the file listener.
                myTrace.Listeners.Clear();
                TraceListener myListener = new ATFileTraceListener(filename);
                myTrace.Listeners.Add(myListener);
                // All levels pass the switch, so every event type reaches the listener.
                myTrace.Switch.Level = SourceLevels.All;
                // This ends in ATFileTraceListener.TraceData, so even the first line carries the
                // listener's time stamp.
                myTrace.TraceData(TraceEventType.Information, 0, "Start file logging...");

                var ti = new TraceInfoEntry(myTrace, a_filename);
                // The creator counts as the first holder, so one matching RemoveTraceListener
                // closes the file again.
                ti.Counter++;
                m_dictTrace.Add(key, ti);
                return ti.TraceSource;
            }
        }

        private static void RemoveTraceListener(string a_filename)
        {
            string key = GetKeyFromFileName(a_filename);
            lock (m_dictTraceLock)
            {
                try
                {
                    // Releasing a path that has no entry does nothing.
                    if (m_dictTrace.ContainsKey(key))
                    {
                        var myDictTraceEntry = m_dictTrace[key];
                        if (myDictTraceEntry != null)
                        {
                            myDictTraceEntry.Counter--;
                            // The file is flushed and closed only when the last holder leaves, and
                            // a count below zero is treated like zero. Close failures are ignored,
                            // so the entry is still removed.
                            if (myDictTraceEntry.Counter <= 0)
                            {
                                try
                                {
                                    myDictTraceEntry.TraceSource.Flush();
                                    myDictTraceEntry.TraceSource.Close();
                                }
                                catch
                                {
                                }
                                m_dictTrace.Remove(key);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private static void InitTimer()
        {
            m_renameTimer = new Timer();
            m_renameTimer.Elapsed += new ElapsedEventHandler(m_renameTimer_Elapsed);
            m_renameTimer.AutoReset = false;
        }

        private static void m_renameTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (m_dictTraceLock)
                {
                    foreach (var dictEntry in m_dictTrace)
                    {
                        // For each target, a listener on a newly dated file is added before the
                        // old listeners are closed, so the source always has a listener. Reference
                        // counts are not changed.
                        var filename = CreateFullDateFilename(dictEntry.Value.OriginalFilename);
                        TraceListener myListener = new ATFileTraceListener(filename);
                        dictEntry.Value.TraceSource.Listeners.Add(myListener);
                        List<TraceListener> oldListeners = new List<TraceListener>();
                        foreach (TraceListener tHelpListener in dictEntry.Value.TraceSource.Listeners)
                        {
                            if (tHelpListener != myListener)
                            {

                                try
                                {
                                    tHelpListener.Flush();
                                    tHelpListener.Close();
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    // Added in finally so that a listener whose Flush or Close
                                    // fails is still detached; removal waits until after the loop
                                    // because the collection cannot change while it is enumerated.
                                    oldListeners.Add(tHelpListener);
                                }
                            }
                        }

                        foreach (TraceListener tHelpListener in oldListeners)
                        {
                            dictEntry.Value.TraceSource.Listeners.Remove(tHelpListener);
                        }

                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Rescheduled in finally, so a failed rollover does not stop the later ones.
                StartTimer();
            }
        }
        private static void StartTimer()
        {
            System.TimeSpan ts24S = new System.TimeSpan(24, 0, 0);
            System.TimeSpan ts = new System.TimeSpan(System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);

            // Time left until midnight plus one minute: at 22:30:15, 24:00:00 minus 22:30:15 is
            // 1:29:45, plus 1:00 gives 1:30:45, so the timer fires at 00:01:00.
            System.TimeSpan tsDiff = (ts24S - ts).Add(new TimeSpan(0, 1, 0)); //Laufzeit + 1 Minute to 00:00 Uhr Day after 

            m_renameTimer.Interval = tsDiff.TotalMilliseconds;
            m_renameTimer.Start();
        }

        #endregion prv static

        #region non-static

        /// <summary>
        /// Guards m_myTrace and m_myTraceFilename, the handler's cached link into the shared
        /// dictionary.
        /// </summary>
        private object m_myTraceLock = new Object();
        private object m_logQueueLock = new Object();
        /// <summary>
        /// Entries waiting for the background writer, shared between AddLogToQueue callers and the
        /// worker and always accessed under m_logQueueLock.
        /// </summary>
        private Queue<Tuple<TraceEventType, int, string>> m_logQueue = new Queue<Tuple<TraceEventType, int, string>>();
        [field: NonSerialized]
        private TraceSource m_myTrace;
        private string m_myTraceFilename;
        /// <summary>
        /// Set while a worker task is scheduled or running, and set, replaced or cleared only under
        /// m_logQueueLock, which keeps at most one worker per handler.
        /// </summary>
        [field: NonSerialized]
        private Task m_handleQueueTask;

        /// <summary>
        /// Counts entries dropped because writing failed; only the single worker reads or changes
        /// it, and it reports and resets the count on its next successful write.
        /// </summary>
        private long m_lostEntries = 0;

        #endregion non-static

        #region Parameter

        public const string Param_Logfile = "LogDatei";
        public const string Param_Logpath = "Verzeichnis";

        #endregion

        /// <summary>
        /// Defaults are the file base name UCServer in a Log folder under the application base
        /// directory.
        /// </summary>
        public ATLogEventHandlerFile()
        {
            m_targetName = ResX.Ids_LogEventHandlerFile;
            AddNewParameter(Param_Logfile, "UCServer");
            AddNewParameter(Param_Logpath, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Log"));
        }

        public override void InitParameter(string a_logModule, string a_logCategory)
        {
            try
            {
                string sLogMod = string.Empty;
                if (!string.IsNullOrWhiteSpace(a_logModule))
                {
                    // Module atlas in any case maps to System; other modules lose every Logging.
                    // occurrence, so Logging.Foo becomes Foo. A module that ends up empty falls
                    // back to UCServer.
                    if (0 == string.Compare(a_logModule, "atlas", true))
                    {
                        sLogMod = "System";
                    }
                    else
                    {
                        a_logModule = a_logModule.Replace("Logging.", "");
                        sLogMod = a_logModule;
                    }
                }

                if (string.IsNullOrEmpty(sLogMod))
                    sLogMod = "UCServer";

                m_parameters[Param_Logfile] = sLogMod;
                // The directory is always reset to the default Log folder, whatever was set
                // before.
                m_parameters[Param_Logpath] = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Log");
            }
            catch
            {
            }
        }
        /// <summary>
        /// ermittelt den vollqualifizierten Pfad der Logdatei zu den angegenen Parametern.
        /// </summary>
        /// <param name="a_parameters">Parameterliste</param>
        /// <returns>Pfad zur Datei</returns>
        private string GetLogPath(Hashtable a_parameters)
        {
            // The result is the base path without date or extension; it is both the source of the
            // dictionary key and the prefix of every dated file name.
            return System.IO.Path.Combine(GetParameter(a_parameters, Param_Logpath), GetParameter(a_parameters, Param_Logfile));
        }

        private TraceSource GetTrace(string a_filename)
        {
            lock (m_myTraceLock)
            {
                // The cached source is reused when the path matches ignoring case; any other path
                // goes to GetOrCreateTrace, which adds a reference to the shared entry.
                if (m_myTrace != null && string.Equals(m_myTraceFilename, a_filename, StringComparison.OrdinalIgnoreCase))
                    return m_myTrace;

                m_myTrace = GetOrCreateTrace(a_filename);
                m_myTraceFilename = a_filename;
                return m_myTrace;
            }
        }

        private void ClearTrace(TraceSource a_trace)
        {
            lock (m_myTraceLock)
            {
                // Only the source that failed is dropped, so the next GetTrace call looks the path
                // up again in the shared dictionary.
                if (a_trace == m_myTrace)
                    m_myTrace = null;
            }
        }

        public override void ValidateParameter(Hashtable a_parameters)
        {
            // Both parameters must be present and non-empty before any file is touched.
            if (!a_parameters.ContainsKey(Param_Logfile) || string.IsNullOrEmpty((string)a_parameters[Param_Logfile]))
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionEmptyHandlerParameterObj(Param_Logfile));

            if (!a_parameters.ContainsKey(Param_Logpath) || string.IsNullOrEmpty((string)a_parameters[Param_Logpath]))
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionEmptyHandlerParameterObj(Param_Logpath));

            // The new target is opened before the old one is released, and m_parameters is
            // replaced last, so an exception while opening leaves the handler on its previous file
            // and settings; every exception is wrapped as a parameter error.
            try
            {
                // check Logdatei
                //  [in.Param_Logpath]\[in.Param_Logfile] (logfile-Name)
                string filename = GetLogPath(a_parameters);

                // check gegen Logdatei Original
                //  [this.Param_Logpath]\[this.Param_Logfile]
                string filenameOriginal = GetLogPath(this.m_parameters);

                // entsprechende Logdatei öffnen
                GetTrace(filename);

                // ursprüngliche Logdatei schließen
                RemoveTraceListener(filenameOriginal);

                m_parameters = a_parameters;
            }
            catch (Exception ex)
            {
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionWrongFileHandlerParameterObj(ex.Message));
            }
        }

        protected override void Init(bool a_bCallingByGui)
        {
            base.Init(a_bCallingByGui);
            try
            {
                // Only initialisation from the GUI checks the location: it creates the directory
                // if needed, then creates and deletes a probe file to prove write access. Failures
                // are wrapped as parameter errors.
                if (a_bCallingByGui)
                {
                    string dirName = GetParameter(m_parameters, Param_Logpath);
                    // Wenn das Verzeichnis für die Logdatei noch nicht anlegt ist, wird es angelegt
                    System.IO.Directory.CreateDirectory(dirName);

                    string filename = GetLogPath(this.m_parameters);
                    // The GUID in the base name keeps the probe from matching a real log file of
                    // the same module.
                    filename = filename + "-" + Guid.NewGuid().ToString();
                    filename = CreateFullDateFilename(filename);
                    // Datei öffnen und anschliessend schliessen.
                    var fil = System.IO.File.OpenWrite(filename);
                    fil.Close();
                    System.IO.File.Delete(filename);
                }
            }
            catch (Exception ex)
            {
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionWrongFileHandlerParameterObj(ex.Message));
            }
        }

        /// <summary>
        /// Event type and level joined by a dash, then module, source and message, with the
        /// description on the next line.
        /// </summary>
        private const string LogEntry_Template = "{0}-{1} {2} {3} {4}\n{5}";

        protected override int PrivWriteLog(ATLogEntryData a_logData)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string linebreak = string.Empty;

            try
            {
                // This time stamp is part of the message text; the file listener adds its own
                // bracketed stamp in front, so each entry shows two.
                sb.Append(System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
                sb.Append(": ");
                sb.AppendFormat(LogEntry_Template, a_logData.EventTypeFmt, a_logData.LevelFmt, a_logData.Module, a_logData.LogSource, a_logData.Message, a_logData.Description);

                // Writing happens later on the worker, so this method returns 1 even when the
                // entry is later lost; formatting errors are swallowed.
                AddLogToQueue(TraceEventType.Information, 0, sb.ToString());
            }
            catch
            {
            }

            return (1);
        }

        private void AddLogToQueue(TraceEventType a_type, int a_id, string a_message)
        {
            try
            {
                lock (m_logQueueLock)
                {
                    m_logQueue.Enqueue(new Tuple<TraceEventType, int, string>(a_type, a_id, a_message));
                    // A worker is started only when none is active; otherwise the active worker
                    // picks up the new entry.
                    if (m_handleQueueTask == null)
                    {
                        m_handleQueueTask = Task.Run(() =>
                        {
                            HandleLogQueueEntry();
                        });
                    }
                }
            }
            catch
            {
            }
        }

        private void HandleLogQueueEntry()
        {
            // We wouldn't like to block the executing thread for too long
            // => maximum 10 iterations per call
            for( int i=10; i>0; i-- )
            {
                TraceSource myTrace = null;
                bool success = false;
                Tuple<TraceEventType, int, string> queueEntry = null;
                try
                {
                    lock (m_logQueueLock)
                    {
                        // The task reference is cleared under the same lock that AddLogToQueue
                        // uses, so an entry queued right after this check always starts a new
                        // worker.
                        if (m_logQueue.Count == 0)
                        {
                            m_handleQueueTask = null;
                            return;
                        }
                        queueEntry = m_logQueue.Dequeue();
                    }

                    // The path is rebuilt from m_parameters for each entry, so a parameter change
                    // takes effect on the next entry.
                    myTrace = GetTrace(GetLogPath(m_parameters));
                    if (myTrace != null)
                    {
                        // A pending loss count is written first, for example ERR: 3 log entries
                        // lost, and then reset.
                        if (m_lostEntries != 0)
                        {
                            myTrace.TraceData(TraceEventType.Information, 0, string.Format("ERR: {0} log entries lost", m_lostEntries));
                            m_lostEntries = 0;
                        }
                        myTrace.TraceData(queueEntry.Item1, queueEntry.Item2, queueEntry.Item3);
                        success = true;
                    }
                }
                catch
                {
                    // The failed entry is not retried; dropping the cached source makes the next
                    // iteration look it up again.
                    if (myTrace != null)
                        ClearTrace(myTrace);
                }

                if (!success)
                    m_lostEntries++;
            }   // end for


            // We only get to this point if the method does not finish before the 10 iterations
            // => carry on the processing in a task
            lock (m_logQueueLock)
            {
                // The task reference is swapped under the lock, so the follow-up task stays the
                // only worker while the current thread-pool thread is freed.
                if (m_logQueue.Count == 0)
                {
                    m_handleQueueTask = null;
                    return;
                }

                m_handleQueueTask = Task.Run(() =>
                {
                    HandleLogQueueEntry();
                });
            }
        }
    }
}
