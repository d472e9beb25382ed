/*
 * Writes log entries to the Windows event log and, when configured, also forwards them to
 * OpenTelemetry. GetEventSource and InitParameter derive the event source name from the log
 * module. Init registers that source, creating the source or a custom log when missing, before
 * base initialisation runs. The public PrivWriteLog uses static configuration flags to pick the
 * targets. The private overload builds the event text, splitting oversized entries into numbered
 * parts that stay under the event log's per-entry size limit. EventSourceRegistered holds the
 * final source name that every write uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using CALBEREL.Atlas.Config;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Log
{
    /// <summary>
    /// Log Handler zur Ausgabe der Logsausgabe in den Windows Systemlog
    /// </summary>
    [Serializable()]
    public class ATLogEventHandlerWinEvent : ATLogEventHandler
    {
        /// <summary>
        /// Localised names of the standard application log; a log name matching any of them,
        /// ignoring case, is treated as the default log.
        /// </summary>
        private const string DefaultWinEventFolder = "Application";
        private const string DefaultWinEventFolderDE = "Anwendung";
        private const string DefaultWinEventFolderFR = "Application";
        private const string DefaultWinEventFolderIT = "Applicazione";

        public const string DefaultWinEventSource = @"XPhone Connect Server";
        public const string FactorySettings = "(factory settings)";
        /// <summary>
        /// Parameter names: EventSource holds the source name and LogName the target log.
        /// </summary>
        public const string ParameterKey = "EventSource";
        public const string ParameterValue = "LogName";

        #region private static

        /// <summary>
        /// Event source names recorded by InitParameter, shared by all instances and guarded by
        /// m_MuxWellKnownEventSource.
        /// </summary>
        private static HashSet<string> m_WellKnownEventSource;
        /// <summary>
        /// Serves only as a lock object; the value assigned in the static constructor is never
        /// read.
        /// </summary>
        private static readonly object m_MuxWellKnownEventSource;

        /// <summary>
        /// indicates that logging to the EventLog is always overridden to true (in code).
        /// This can happen especially by the underlying data manager framework
        /// </summary>
        private static bool _overrideLogToEventLog;

        /// <summary>
        /// indicates that logging to OpenTelemetry is always overridden to true (in code).
        /// This should only happen for testing purposes.
        /// </summary>
        private static bool _overrideLogToOpenTelemetry;

        /// <summary>
        /// log in the Windows EventLog and not in OpenTelemetry if an error occurs
        /// while exporting the log to OpenTelemetry
        /// </summary>
        private static bool _logExportErrorsToEventLog;

        static ATLogEventHandlerWinEvent()
        {
            m_WellKnownEventSource = null;
            m_MuxWellKnownEventSource = 1;

            _overrideLogToEventLog = true;
            _overrideLogToOpenTelemetry = false;
            _logExportErrorsToEventLog = false;

            m_WellKnownEventSource = new HashSet<string>();

            // Configuration values replace the defaults set above; they are read once, when the
            // type is first used.
            _overrideLogToEventLog = ATConfigFile.LogToEventLog;
            _overrideLogToOpenTelemetry = ATConfigFile.LogToOpenTelemetry;
            _logExportErrorsToEventLog = ATConfigFile.OpenTelemetryLogLogExportErrorsToEventLog;
        }

        #endregion private static
        
        /// <summary>
        /// Source name that writes actually use; Init may add the log name or replace dashes, so it
        /// can differ from the EventSource parameter.
        /// </summary>
        private string EventSourceRegistered { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ATLogEventHandlerWinEvent()
        {
            // Defaults target the default source in the Application log until InitParameter or
            // Init change them.
            this.AddNewParameter(ParameterKey, DefaultWinEventSource);
            this.EventSourceRegistered = DefaultWinEventSource;

            this.AddNewParameter(ParameterValue, DefaultWinEventFolder);

            this.m_targetName = ResX.Ids_LogEventHandlerWinEvent;
        }

        #region Init Parameter

        /// <summary>
        /// Ermittelt die Event Source zum übergebenen Logmodul
        /// </summary>
        /// <param name="a_logModuleId">der aktuelle Logmodul</param>
        /// <returns>die Event Source</returns>
        public static string GetEventSource(string a_logModuleId)
        {
            string sLogMod = DefaultWinEventSource;

            if (!string.IsNullOrWhiteSpace(a_logModuleId))
            {
                // Module atlas in any case gets the System suffix; other modules lose every
                // Logging. occurrence, so Logging.Foo gives the default source followed by " /
                // Foo". A null or blank module yields the default source alone.
                if (0 == string.Compare(a_logModuleId, "atlas", true))
                {
                    sLogMod = DefaultWinEventSource + " / System";
                }
                else
                {
                    a_logModuleId = a_logModuleId.Replace("Logging.", "");
                    sLogMod = DefaultWinEventSource + " / " + a_logModuleId;
                }
            }

            return sLogMod;
        }

        /// <summary>
        /// Gets the app event-source from the passed parameters.
        /// The app event-source is the string that the OS shows as program name
        /// (when we use the default log name "Application/Anwendung/Applicazione")
        /// </summary>
        /// <param name="a_parameters">the list of parameters</param>
        /// <returns>the app event source</returns>
        public static string GetEventSource(Hashtable a_parameters)
        {
            if (a_parameters == null)
                return string.Empty;

            // A null table or a missing key gives an empty string; a present value is cast to
            // string and trimmed.
            object pParam = a_parameters[ParameterKey];
            if(pParam == null)
                return string.Empty;

            return ((string) pParam).Trim();
        }

        /// <summary>
        /// Setzt den Parameter für den Event Handler<br/>
        /// Setzt den Parameter je nach Übergabe
        /// </summary>
        /// <param name="a_logModule">der aktuelle Logmodul</param>
        /// <param name="a_logCategory">Stufe der Logausgabe (Debug, Production)</param>
        /// <returns></returns>
        public override void InitParameter(string a_logModule, string a_logCategory)
        {
            try
            {
                string sLogMod = GetEventSource(a_logModule);

                // The parameter and the registered name are set together, so writes before Init
                // already use the module's source.
                this.m_parameters[ParameterKey] = sLogMod;
                this.EventSourceRegistered = sLogMod;

                // Vermerken, das die Event Source von uns verwendet wird,
                // da es im Zweifel wie selbst angelegt aussieht (technisch nicht wie Microsoft standard)
                lock (m_MuxWellKnownEventSource)
                {
                    // HashSet.Add ignores duplicates, so initialising the same module again keeps
                    // a single entry.
                    m_WellKnownEventSource.Add(sLogMod);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prüft, ob eine Event-Source durch uns angelegt und bekannt ist.
        /// </summary>
        /// <param name="a_sEventSource">Event Source Name</param>
        /// <returns>true wenn bekannt, false wenn unbekannt</returns>
        private static bool IsWellKnownEventSource(string a_sEventSource)
        {
            lock (m_MuxWellKnownEventSource)
            {
                // The lookup is case-sensitive, because the set uses the default string comparer.
                return m_WellKnownEventSource.Contains(a_sEventSource);
            }
        }

        /// <summary>
        /// Prüft die Evntlog Parameter
        /// </summary>
        /// <param name="a_parameters">Parameterliste</param>
        public override void ValidateParameter(Hashtable a_parameters)
        {
            string sLogActSource = GetParameter(ParameterKey);
            string sLogActParam = GetParameter(ParameterValue);

            // An empty or whitespace event source or log name is rejected, and the message names
            // the parameter.
            if (string.IsNullOrWhiteSpace(sLogActSource))
            { 
                    throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionEmptyHandlerParameterObj(ParameterKey));
            }

            if (string.IsNullOrWhiteSpace(sLogActParam))
            { 
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionEmptyHandlerParameterObj(ParameterValue));
            }

        }

        #endregion

        private bool IsDefaultLogName(string a_sLogName)
        {
            // The comparison ignores case, so application or ANWENDUNG also count as default log
            // names.
            if ((0 == string.Compare(a_sLogName, DefaultWinEventFolder, true))
                || (0 == string.Compare(a_sLogName, DefaultWinEventFolderDE, true))
                || (0 == string.Compare(a_sLogName, DefaultWinEventFolderFR, true))
                || (0 == string.Compare(a_sLogName, DefaultWinEventFolderIT, true)))
            {
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Initialisiert den EventHandler
        /// </summary> 
        protected override void Init(bool a_bCallingByGui)
        {
            string sLogActSource = GetParameter(ParameterKey);
            string sLogActParam = GetParameter(ParameterValue);
            string sLogStep = "<unknown>";

            if (string.IsNullOrWhiteSpace(sLogActParam))
            {
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionWinEventHandlerParametersObj("LogName is empty."));
            }

            if (string.IsNullOrWhiteSpace(sLogActSource))
            { 
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionWinEventHandlerParametersObj("EventSource is empty."));
            }

            // Decides whether an initialisation entry is written at the end: for the default log
            // only when called from the GUI, for custom logs always.
            bool bLogInitLogged = false;

            bool bDefLogName = IsDefaultLogName(sLogActParam);

            try
            {
                this.EventSourceRegistered = sLogActSource;

                // For a custom log the log name is added in parentheses, so source S and log MyLog
                // become S (MyLog), giving each log its own source.
                if (!bDefLogName)
                {
                    sLogActSource = sLogActSource + " (" + sLogActParam + ")";
                    this.EventSourceRegistered = sLogActSource;
                }

                // With two or more dashes, all of them become slashes, so A-B-C turns into A/B/C
                // while A-B stays unchanged.
                if (sLogActSource.Count((char c) => c == '-') > 1)
                {
                    sLogActSource = sLogActSource.Replace('-', '/');
                    this.EventSourceRegistered = sLogActSource;
                }

                if(bDefLogName)
                {
                    // Source Name registrieren..
                    bool SourceExists = false;
                    try
                    {
                        sLogStep = "1. SourceExists(" + sLogActSource + ")";
                        // A SecurityException from the lookup is taken to mean the source is
                        // missing, so the code then tries to create it.
                        SourceExists = EventLog.SourceExists(sLogActSource);
                    }
                    catch (System.Security.SecurityException)
                    { 
                        SourceExists = false;
                    }

                    if (!SourceExists)
                    {
                        sLogStep = "2. CreateEventSource(" + sLogActSource + ")";
                        // An empty log name registers the source with the Application log.
                        EventLog.CreateEventSource(sLogActSource, string.Empty);
                    }

                    bLogInitLogged = a_bCallingByGui;
                }
                else if (!EventLog.Exists(sLogActParam))
                {
                    sLogStep = "3. CreateEventSource(" + sLogActSource + ", " + sLogActParam + ")";
                    EventLog.CreateEventSource(sLogActSource, sLogActParam);

                    bLogInitLogged = true;

                }
                else
                {
                    bool SourceExists = false;
                    try
                    {
                        sLogStep = "4. SourceExists(" + sLogActSource + ")";
                        SourceExists = EventLog.SourceExists(sLogActSource);
                    }
                    catch (System.Security.SecurityException)
                    {
                        SourceExists = false;
                    }

                    if (!SourceExists)
                    {
                        sLogStep = "5. CreateEventSource(" + sLogActSource + ", " + sLogActParam + ")";
                        EventLog.CreateEventSource(sLogActSource, sLogActParam);
                    }

                    bLogInitLogged = true;
                }

                if (bLogInitLogged)
                {
                    Exception exWriteLog = null;
                    string sLogText = string.Format("Initialize {0} event log '{1}', event source '{2}'", 
                        bDefLogName ? "default" : "own" , sLogActParam, sLogActSource);
                    // The entry goes through the private overload, so it reaches the event log
                    // even when the configuration routes normal entries elsewhere. A failure is
                    // rethrown so that the catch below reports it with the current step.
                    this.PrivWriteLog(new ATLogEntryData(ATLogLevel.Error, "Atlas.LogCategory.Common", sLogText), ref exWriteLog);
                    if (exWriteLog != null)
                    {
                        sLogStep = "6. WriteLogEntry(Atlas.LogCategory.Common, " + sLogText + ")";
                        throw exWriteLog;
                    }
                }
            }
            catch (Exception ex)
            {
                string exMessage = ex.Message;
                // Only GUI calls get a diagnostic warning under the fixed System source, holding
                // the failed step from sLogStep, the exception and its stack. Errors while writing
                // that warning are ignored before the wrapped exception is thrown.
                if (a_bCallingByGui)
                {
                    try
                    {
                        EventLog elog = new EventLog(string.Empty);
                        elog.Source = @"XPhone Connect Server / System";
                        string sValue = string.Format("{0}\n\nAction: {1}\n\nException: {2}\n\nStackTrace: {3}", ResX.Ids_ATLogExceptionWinEventHandlerParametersObj(exMessage), sLogStep, ex, ex.StackTrace);
                        
                        if (null != ex.InnerException)
                        { 
                            sValue += string.Format("\n\nInnerException: {0}", ex.InnerException);
                        }

                        elog.WriteEntry(sValue, EventLogEntryType.Warning, 0, 0);
                        elog.Close();
                    }
                    catch
                    {
                    }
                }

                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionWinEventHandlerParametersObj(exMessage));
            }
            finally
            {
                // Runs on success and on failure, so base initialisation happens even when Init
                // throws.
                base.Init(a_bCallingByGui);
            }
        }
        /// <summary>
        /// Log using the Microsoft Event Log API (and not OpenTelemetry)
        /// </summary>
        /// <param name="a_logData">the log data</param>
        /// <returns>Status code of the logging operation (1=ok, -1=error)</returns>
        protected override int PrivWriteLog(ATLogEntryData a_logData)
        {
            // Wenn das Log auch in OpenTelemetry ausgegeben werden soll
            if (_overrideLogToOpenTelemetry)
            {
                try
                {
                    // When both flags are set, the entry goes to both targets.
                    OpenTelemetryLogHandler.Instance.LogToOpenTelemetry(a_logData);
                }
                catch (Exception e)
                {
                    // An export failure can be written to the event log instead, as a
                    // Warning-level entry with Error event type that carries the exception text;
                    // any further failure is ignored.
                    if (_logExportErrorsToEventLog)
                    {
                        try
                        {
                            Exception ex = null;
                            this.PrivWriteLog(new ATLogEntryData(ATLogLevel.Warning, a_logData.Category, e.ToString(), ATLogEventType.Error), ref ex);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }

            // Without the event log flag nothing more is written, and the result is 1 whatever the
            // OpenTelemetry outcome.
            if (_overrideLogToEventLog)
            {
                Exception ex = null;
                return this.PrivWriteLog(a_logData, ref ex);
            }

            return 1;   // 1 = OK
        }

        /// <summary>
        /// Writes one entry. An empty log name or source throws, while a failure during writing
        /// returns -1 with the exception in a_ex. a_split marks a call for one part of a split
        /// entry, so parts are never split again.
        /// </summary>
        private int PrivWriteLog(ATLogEntryData a_logData, ref Exception a_ex, (int nr, int count)? a_split = null)
        {
            string sLogActSource = this.EventSourceRegistered;
            string sLogActParam = GetParameter(ParameterValue);

            if (string.IsNullOrWhiteSpace(sLogActParam))
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionWinEventHandlerParametersObj("LogName is empty."));

            if (string.IsNullOrWhiteSpace(sLogActSource))
                throw new ATLogExceptionWrongHandlerParameters(ResX.Ids_ATLogExceptionWinEventHandlerParametersObj("EventSource is empty."));

            bool bDefLogName = IsDefaultLogName(sLogActParam);

            // Entries whose message and description together exceed 30000 characters are split,
            // which leaves room below the size limit for the part banner and the metadata lines
            // added later.
            try
            {
                // EventLog-Size-limit is 32766 chars per log event
                // any longer data would be logged, but with a special message by the OS rather than the log text
                if (!a_split.HasValue && ((a_logData.Message?.Length ?? 0) + (a_logData.Description?.Length ?? 0) > 30000))
                {
                    // create copy because we want to change the event data now
                    ATLogEntryData eventCopy = a_logData.Clone();

                    // Null texts become empty on the copy, so the length arithmetic in the split
                    // loop works on strings.
                    if (eventCopy.Message == null)
                        eventCopy.Message = string.Empty;

                    if (eventCopy.Description == null)
                        eventCopy.Description = string.Empty;

                    // Split the log message into several parts
                    var splittedLogs = new List<(string, string)>();
                    // Each part holds only message text or only description text. A message of
                    // 45000 and a description of 20000 characters give parts of 30000 and 15000
                    // message characters, then one of 20000 description characters.
                    while( (eventCopy.Message.Length + eventCopy.Description.Length) > 0 )
                    {
                        int maxSize = 30_000;
                        string splitOffMsg = eventCopy.Message.Substring(0, Math.Min( eventCopy.Message.Length, maxSize ));
                        if (splitOffMsg.Length > 0)
                        {
                            splittedLogs.Add((splitOffMsg, string.Empty));
                            eventCopy.Message = eventCopy.Message.Substring(splitOffMsg.Length);
                            maxSize -= splitOffMsg.Length;
                            // While message text remains, maxSize is 0, so a non-empty description
                            // always waits for a later round; it is split off in this round only
                            // if it fits the room left.
                            if (maxSize < eventCopy.Description.Length)
                                continue;
                        }

                        string splitOffDesc = eventCopy.Description.Substring(0, Math.Min(eventCopy.Description.Length, maxSize));
                        if (splitOffDesc.Length > 0)
                        {
                            splittedLogs.Add((string.Empty, splitOffDesc));
                            eventCopy.Description = eventCopy.Description.Substring(splitOffDesc.Length);
                        }
                    }

                    // write all message parts with the rest of the original log entry
                    int logPart = 1;
                    foreach (var splitLog in splittedLogs)
                    {
                        eventCopy.Message = splitLog.Item1;
                        eventCopy.Description = splitLog.Item2;

                        // Parts are numbered from 1 together with the total count; the first
                        // failing part stops the rest and its code is returned.
                        int ret = PrivWriteLog(eventCopy, ref a_ex, (logPart++, splittedLogs.Count));
                        if (ret != 1)
                            return ret;
                    }

                    // as all parts were written the log event is completely done....
                    return 1;
                }

                // The default log is opened without a name, so the log the source is registered to
                // is used; other logs are opened by name.
                EventLog elog = bDefLogName ? new EventLog(string.Empty) : new EventLog(sLogActParam);
                elog.Source = sLogActSource;

                StringBuilder sb = new StringBuilder();
                if (a_split.HasValue)
                {
                    // Split parts start with a banner such as Message part 2 of 3, marking where
                    // each piece belongs.
                    sb.AppendLine($"!!! EventLogSizeLimit: Message part {a_split.Value.nr} of {a_split.Value.count} !!!");
                }
                sb.AppendLine();

                sb.AppendLine();
                sb.Append(a_logData.Message);

                if ((a_logData.Description?.Length ?? 0) > 0)
                {
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.Append(a_logData.Description);
                }

                sb.AppendLine();
                sb.AppendLine();
                // Metadata follows the text; a missing module, category or source is printed as
                // unknown.
                sb.AppendLine($"ThreadId: {a_logData.ManagedThreadId}");
                sb.AppendLine("Local time: " + a_logData.UtcTime.ToLocalTime().ToString("HH:mm:ss.fff"));
                sb.AppendLine("UTC: " + a_logData.UtcTime.ToString("HH:mm:ss.fff"));
                if (!string.IsNullOrEmpty(a_logData.Module))
                {
                    sb.AppendLine("Module: " + a_logData.Module);
                }
                else
                {
                    sb.AppendLine("Module: unknown");
                }

                if (!string.IsNullOrEmpty(a_logData.Category))
                {
                    sb.AppendLine("Category: " + a_logData.Category);
                }
                else
                {
                    sb.AppendLine("Category: unknown");
                }

                if (!string.IsNullOrEmpty(a_logData.LogSource))
                {
                    sb.AppendLine("Source: " + a_logData.LogSource);
                }
                else
                {
                    sb.AppendLine("Source: unknown");
                }

                sb.AppendLine($"LogLevel: {a_logData.Level}");
                sb.AppendLine($"EventType: {a_logData.EventType}");

                // The event category comes from GetWinEventLogCategory, which returns 0.
                elog.WriteEntry(sb.ToString(), this.GetWinEventLogType(a_logData), 0, this.GetWinEventLogCategory(a_logData));
                elog.Close();
            }
            catch (Exception ex)
            {
                a_ex = ex;

                return -1;
            }

            return 1;
        }

        private EventLogEntryType GetWinEventLogType(ATLogEntryData a_event)
        {
            EventLogEntryType oRetVal = EventLogEntryType.Information;

            // Event types other than Info, Warning and Error fall back to Information.
            switch (a_event.EventType)
            {
                case ATLogEventType.Info:
                    oRetVal = EventLogEntryType.Information;
                    break;

                case ATLogEventType.Warning:
                    oRetVal = EventLogEntryType.Warning;
                    break;

                case ATLogEventType.Error:
                    oRetVal = EventLogEntryType.Error;
                    break;
            }

            return (oRetVal);
        }

        private short GetWinEventLogCategory(ATLogEntryData a_event)
        {
            return 0;
        }
    }
}
