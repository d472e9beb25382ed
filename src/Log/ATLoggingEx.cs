/*
 * Wraps one module name and one category name into a logger that finds its log category on first
 * use and sends entries to it. Every public call goes through one of three paths: Log, LogDebug,
 * or TRACE/TRACE_SRC. Each path asks IsActive about the level, builds an ATLogEntryData, writes it
 * to LogCategory when the level is on, and passes it to the overridable hook when LogHookActive is
 * true. IsActive is also where LogCategory is resolved, so it always runs before WriteLog. Errors
 * while building or writing are swallowed.
 */
using CALBEREL.Atlas.Log.TraceListenerExtensions;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CALBEREL.Atlas.Log
{
  [Serializable]
  public class ATLoggingEx : IATLoggingEx, IATLog, IATLoggingSupportChangedEvent, IATLogSrc
  {
    /// <summary>
    /// True while the category in use is the fallback one, made because ATLogManager.Instance was
    /// null. While it stays true, every IsActive call takes the locked path again and tries the
    /// manager.
    /// </summary>
    protected bool m_logUninitialized;

    /// <summary>
    /// Category name. It is passed to the manager lookup and to the fallback category, and it is
    /// stamped on every entry.
    /// </summary>
    protected string m_logCategory;

    /// <summary>
    /// Module name. It is used in the manager lookup and copied to entry.Module on every path.
    /// </summary>
    protected string m_logModule;

    /// <summary>
    /// The field: target puts NonSerialized on the backing field the compiler makes for the event,
    /// so subscribers are not serialized along with the logger.
    /// </summary>
    [field: NonSerialized]
    public event EventHandler LogDataChanged;

    /// <summary>
    /// Backing store for LogCategory. It stays null until IsActive or CreateFromLogCategory assigns
    /// it through the property, which keeps the LogHandlerChanged subscription in step with it.
    /// </summary>
    private IATLogCategory m_log;

    private Guid m_id = Guid.NewGuid();

    /// <summary>
    /// Only stores the names. Nothing is resolved here, so a logger can be created before any log
    /// manager exists; resolution waits for the first IsActive.
    /// </summary>
    public ATLoggingEx(string a_logModule, string a_logCategory)
    {
        m_logModule = a_logModule;
        m_logCategory = a_logCategory;
    }

    /// <summary>
    /// False here, so the hook is off. A subclass that returns true gets every entry through
    /// LogHookWrite, even entries whose level is not active for the category.
    /// </summary>
    protected virtual bool LogHookActive => false;

    /// <summary>
    /// Called after any WriteLog. a_active tells the hook whether the same entry also went to the
    /// category.
    /// </summary>
    protected virtual void LogHookWrite(ATLogEntryData a_data, bool a_active)
    { }

    /// <summary>
    /// The setter moves the LogHandlerChanged subscription from the old category to the new one.
    /// This way the logger only relays changes from the category it actually writes to.
    /// </summary>
    protected IATLogCategory LogCategory
    {
        get { return m_log; }
        set
        {
            // Assigning the same instance again returns here. This avoids a second subscription
            // and a LogDataChanged with nothing changed.
            if (m_log == value) return;

            if (m_log != null)
                m_log.LogHandlerChanged -= this.LogOnLogHandlerChanged;
            if (value != null)
            {
                value.LogHandlerChanged += this.LogOnLogHandlerChanged;
                m_log = value;
            }

            // Raised after the swap, so listeners that read the logger's state see the new
            // category.
            ATCSServices.SaveInvoke(LogDataChanged, this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Forwards the category's handler change as this logger's own LogDataChanged, reusing the
    /// incoming event args. Subscribers only need to watch the logger.
    /// </summary>
    private void LogOnLogHandlerChanged(object a_sender, EventArgs a_eventArgs)
    {
        ATCSServices.SaveInvoke(LogDataChanged, this, a_eventArgs);
    }

    #region base log functions

    /// <summary>
    /// Shared path for the LOG_* family. Popup is not touched here.
    /// </summary>
    protected void Log(ATLogEventType a_logEventType, ATLogLevel a_logLevel, string a_source, Resource.ATFormatString a_msg)
    {
      // Any failure in formatting or writing is swallowed, so a log call never throws into its
      // caller.
      try
      {
        // The level is checked first so no message text is formatted when neither the category nor
        // the hook wants it. Example: INFO while the category only takes WARNING and above, with
        // no hook, returns without building an entry.
        bool log = IsActive(a_logLevel);
        if (log || LogHookActive)
        {
          // The message is formatted with a flag saying whether DEBUG is active. So the text can
          // depend on the debug setting, apart from the level of this entry.
          ATLogEntryData entry = new ATLogEntryData(a_logLevel, m_logCategory,
            Resource.ATFormatString.GetValueForLogging(a_msg, IsActive(ATLogLevel.DEBUG)), a_source);
          entry.Module = m_logModule;
          // NONE is skipped, so the entry keeps the event type set by the ATLogEntryData
          // constructor.
          if (a_logEventType != ATLogEventType.NONE)
            entry.EventType = a_logEventType;
          // LogCategory is non-null here: IsActive returns true only after LogCategory.IsActive
          // answered.
          if (log)
            LogCategory.WriteLog(entry);
          if (LogHookActive)
            LogHookWrite(entry, log);
        }
      }
      catch (Exception)
      { }
    }

    /// <summary>
    /// Same flow as Log, plus setting Popup on the entry. The IATLog methods (Fail, Assert,
    /// WriteLine) use this path.
    /// </summary>
    protected void LogDebug(ATLogEventType a_logEventType, ATLogLevel a_logLevel, string a_source, bool a_popup, Resource.ATFormatString a_msg)
    {
      try
      {
        bool log = IsActive(a_logLevel);
        bool debug = false;
        if (log || LogHookActive || debug)
        {
          ATLogEntryData entry = new ATLogEntryData(a_logLevel, m_logCategory,
            Resource.ATFormatString.GetValueForLogging(a_msg, IsActive(ATLogLevel.DEBUG)), a_source);
          entry.Module = m_logModule;
          if (a_logEventType != ATLogEventType.NONE)
            entry.EventType = a_logEventType;
          // Popup is true for Fail and Assert and false for WriteLine and WriteLineIf.
          entry.Popup = a_popup;

          if (log)
            LogCategory.WriteLog(entry);

          if (LogHookActive)
            LogHookWrite(entry, log);
        }
      }
      catch (Exception)
      { }
    }

    #endregion

    #region LOG functions - inherited from IATLog

    /// <summary>
    /// Logged at DEBUG level as an ERROR event with popup. Written to the category only when DEBUG
    /// is active there.
    /// </summary>
    public void Fail(string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.LogDebug(ATLogEventType.ERROR, ATLogLevel.DEBUG, a_source, true, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    public void Fail(string a_source, string a_msg)
    {
      this.LogDebug(ATLogEventType.ERROR, ATLogLevel.DEBUG, a_source, true, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    /// <summary>
    /// Exception overloads pass the exception as the one argument of a "{0}" format, and the
    /// formatting helper renders it.
    /// </summary>
    public void Fail(string a_source, Exception a_msg)
    {
      this.LogDebug(ATLogEventType.ERROR, ATLogLevel.DEBUG, a_source, true, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    /// <summary>
    /// Logs only when a_switch is false, as a WARNING event at DEBUG level with popup. A true
    /// switch costs one branch.
    /// </summary>
    public void Assert(bool a_switch, string a_source, string a_msg, params object[] a_msgArgs)
    {
      if (!a_switch)
        this.LogDebug(ATLogEventType.WARNING, ATLogLevel.DEBUG, a_source, true, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    public void Assert(bool a_switch, string a_source, string a_msg)
    {
      if (!a_switch)
        this.LogDebug(ATLogEventType.WARNING, ATLogLevel.DEBUG, a_source, true, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void Assert(bool a_switch, string a_source, Exception a_msg)
    {
      if (!a_switch)
        this.LogDebug(ATLogEventType.WARNING, ATLogLevel.DEBUG, a_source, true, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    /// <summary>
    /// With no message, CreateForLogging is called without arguments. The entry still carries the
    /// source, level and event type.
    /// </summary>
    public void Assert(bool a_switch, string a_source)
    {
      if (!a_switch)
        this.LogDebug(ATLogEventType.WARNING, ATLogLevel.DEBUG, a_source, true, Resource.ATFormatString.CreateForLogging());
    }

    /// <summary>
    /// WriteLineIf and WriteLine log at DEBUGHIGH as INFO events without popup. WriteLineIf first
    /// requires a_condition to be true.
    /// </summary>
    public void WriteLineIf(bool a_condition, string a_source, string a_msg, params object[] a_msgArgs)
    {
      if (a_condition)
        this.LogDebug(ATLogEventType.INFO, ATLogLevel.DEBUGHIGH, a_source, false, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    public void WriteLineIf(bool a_condition, string a_source, string a_msg)
    {
      if (a_condition)
        this.LogDebug(ATLogEventType.INFO, ATLogLevel.DEBUGHIGH, a_source, false, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void WriteLineIf(bool a_condition, string a_source, Exception a_msg)
    {
      if (a_condition)
        this.LogDebug(ATLogEventType.INFO, ATLogLevel.DEBUGHIGH, a_source, false, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void WriteLine(string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.LogDebug(ATLogEventType.INFO, ATLogLevel.DEBUGHIGH, a_source, false, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    public void WriteLine(string a_source, string a_msg)
    {
      this.LogDebug(ATLogEventType.INFO, ATLogLevel.DEBUGHIGH, a_source, false, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void WriteLine(string a_source, Exception a_msg)
    {
      this.LogDebug(ATLogEventType.INFO, ATLogLevel.DEBUGHIGH, a_source, false, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }
    #endregion
    #region LOG functions - inherited from IATLogSrc
    /// <summary>
    /// The LOG_* overloads for each level either keep the caller's event type or pass NONE. All of
    /// them go through Log, so no popup is set.
    /// </summary>
    public void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(a_type, ATLogLevel.DEBUGHIGH, a_source, a_msg);
    }

    /// <summary>
    /// Passing NONE leaves the event type at the default from the entry constructor.
    /// </summary>
    public void LOG_DEBUGHIGH(string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUGHIGH, a_source, a_msg);
    }

    public void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, Exception a_msg)
    {
      this.Log(a_type, ATLogLevel.DEBUGHIGH, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_DEBUGHIGH(string a_source, Exception a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUGHIGH, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, string a_msg)
    {
      this.Log(a_type, ATLogLevel.DEBUGHIGH, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(a_type, ATLogLevel.DEBUGHIGH, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    public void LOG_DEBUGHIGH(string a_source, string a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUGHIGH, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUGHIGH, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    /// <summary>
    /// Same overload set at DEBUG level.
    /// </summary>
    public void LOG_DEBUG(ATLogEventType a_type, string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(a_type, ATLogLevel.DEBUG, a_source, a_msg);
    }

    public void LOG_DEBUG(string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUG, a_source, a_msg);
    }

    public void LOG_DEBUG(ATLogEventType a_type, string a_source, Exception a_msg)
    {
      this.Log(a_type, ATLogLevel.DEBUG, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_DEBUG(string a_source, Exception a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUG, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_DEBUG(ATLogEventType a_type, string a_source, string a_msg)
    {
      this.Log(a_type, ATLogLevel.DEBUG, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void LOG_DEBUG(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(a_type, ATLogLevel.DEBUG, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    public void LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUG, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    public void LOG_DEBUG(string a_source, string a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.DEBUG, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    /// <summary>
    /// Same overload set at INFO level. Unlike DEBUG and DEBUGHIGH, there is no overload that takes
    /// only a source and a format string plus parameters.
    /// </summary>
    public void LOG_INFO(ATLogEventType a_type, string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(a_type, ATLogLevel.INFO, a_source, a_msg);
    }

    public void LOG_INFO(string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.INFO, a_source, a_msg);
    }

    public void LOG_INFO(ATLogEventType a_type, string a_source, Exception a_msg)
    {
      this.Log(a_type, ATLogLevel.INFO, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_INFO(string a_source, Exception a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.INFO, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_INFO(ATLogEventType a_type, string a_source, string a_msg)
    {
      this.Log(a_type, ATLogLevel.INFO, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void LOG_INFO(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(a_type, ATLogLevel.INFO, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    /// <summary>
    /// Same overload set at ERROR level.
    /// </summary>
    public void LOG_ERROR(ATLogEventType a_type, string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(a_type, ATLogLevel.ERROR, a_source, a_msg);
    }

    public void LOG_ERROR(string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.ERROR, a_source, a_msg);
    }

    public void LOG_ERROR(ATLogEventType a_type, string a_source, Exception a_msg)
    {
      this.Log(a_type, ATLogLevel.ERROR, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_ERROR(string a_source, Exception a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.ERROR, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_ERROR(ATLogEventType a_type, string a_source, string a_msg)
    {
      this.Log(a_type, ATLogLevel.ERROR, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void LOG_ERROR(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(a_type, ATLogLevel.ERROR, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    /// <summary>
    /// Same overload set at WARNING level.
    /// </summary>
    public void LOG_WARNING(ATLogEventType a_type, string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(a_type, ATLogLevel.WARNING, a_source, a_msg);
    }

    public void LOG_WARNING(string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.WARNING, a_source, a_msg);
    }

    public void LOG_WARNING(ATLogEventType a_type, string a_source, Exception a_msg)
    {
      this.Log(a_type, ATLogLevel.WARNING, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_WARNING(string a_source, Exception a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.WARNING, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_WARNING(ATLogEventType a_type, string a_source, string a_msg)
    {
      this.Log(a_type, ATLogLevel.WARNING, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void LOG_WARNING(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(a_type, ATLogLevel.WARNING, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    /// <summary>
    /// Same overload set at ALERT level.
    /// </summary>
    public void LOG_ALERT(ATLogEventType a_type, string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(a_type, ATLogLevel.ALERT, a_source, a_msg);
    }

    public void LOG_ALERT(string a_source, Resource.ATFormatString a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.ALERT, a_source, a_msg);
    }

    public void LOG_ALERT(ATLogEventType a_type, string a_source, Exception a_msg)
    {
      this.Log(a_type, ATLogLevel.ALERT, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_ALERT(string a_source, Exception a_msg)
    {
      this.Log(ATLogEventType.NONE, ATLogLevel.ALERT, a_source, Resource.ATFormatString.CreateForLogging("{0}", a_msg));
    }

    public void LOG_ALERT(ATLogEventType a_type, string a_source, string a_msg)
    {
      this.Log(a_type, ATLogLevel.ALERT, a_source, Resource.ATFormatString.CreateForLogging(a_msg));
    }

    public void LOG_ALERT(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs)
    {
      this.Log(a_type, ATLogLevel.ALERT, a_source, Resource.ATFormatString.CreateForLogging(a_msg, a_msgArgs));
    }

    #endregion

    #region IATLogging

    /// <summary>
    /// Reading this property may resolve the category, because it goes through IsActive.
    /// </summary>
    public bool IsDebugEnabled => IsActive(ATLogLevel.DEBUG);

    public bool IsLogEnabled(ATLogLevel a_logLevel)
    {
        return IsActive(a_logLevel);
    }


    /// <summary>
    /// Resolves the category on demand, then asks it about the level. Once a manager category is
    /// set and the flag is false, the outer test fails and only LogCategory.IsActive runs, with no
    /// lock.
    /// </summary>
    public bool IsActive(ATLogLevel a_logLevel)
    {
        try
        {
            // Tested without the lock, then tested again inside it. A thread that waited for the
            // lock then sees another thread's result and does not look up the category a second
            // time.
            if (LogCategory == null || m_logUninitialized)
            {
                lock (this)
                {
                    // A null Instance means there is no manager yet, so a fallback category with
                    // the default handler is used. The flag is set so a later call replaces it.
                    var logManager = ATLogManager.Instance;
                    if (logManager == null)
                    {
                        // Fallback log --> unsafe/external time
                        if (LogCategory == null)
                        {
                            // Made only when no category exists. Repeated calls before the manager
                            // appears keep reusing one fallback and do not create new ones.
                            LogCategory = new ATLogCategory(m_logCategory, "",
                                        ATLogManager.GetDefaultLogHandler());
                            m_logUninitialized = true;
                        }
                    }
                    else if (LogCategory == null || m_logUninitialized)
                    {
                        // Replaces the fallback, or fills in the empty category, with the
                        // manager's category. Going through the setter moves the subscription and
                        // raises LogDataChanged.
                        this.LogCategory = logManager.GetLogCategory(m_logModule, m_logCategory);
                        m_logUninitialized = false;
                    }
                }

                // When the lookup left no category, the answer is false without a call on null.
                if (LogCategory == null) return false; // LogCategory is null when Log is not initialized.

            }

            // The category alone decides whether the level is active.
            return LogCategory.IsActive(a_logLevel);
        }
        catch
        {
        }
        // Reached only when resolving or checking threw. That failure counts as "not active".
        return false; // we dont log something if then cant do it
    }

    #endregion

      /// <summary>
      /// Creates a Logger using an existing LogCategory
      /// </summary>
      public static ATLoggingEx CreateFromLogCategory(string a_moduleName, string a_categoryName, ATLogCategory a_logCategory)
    {
        // The category is set directly and m_logUninitialized stays false, so IsActive never asks
        // the manager for this instance. If a_logCategory is null, the setter returns early and
        // the instance resolves lazily like any other.
        ATLoggingEx ret = new ATLoggingEx(a_moduleName, a_categoryName);
        ret.LogCategory = a_logCategory;
        return ret;
    }

    #region TRACE: Core methods

    /// <summary>
    /// ERROR, WARNING and INFO fix the event type. Their default level matches the name but can be
    /// overridden. The caller attributes let the compiler fill in member, file and line at the call
    /// site.
    /// </summary>
    public void ERROR(object a_msg,
        IEnumerable<object> a_params = null,
        ATLogLevel a_level = ATLogLevel.ERROR,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE(a_msg, a_params, ATLogEventType.ERROR, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    /// <summary>
    /// The delegate form builds the message only when the level is enabled.
    /// </summary>
    public void ERROR(Func<object> a_msgFunc,
        ATLogLevel a_level = ATLogLevel.ERROR,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE(a_msgFunc, ATLogEventType.ERROR, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void WARNING(object a_msg,
        IEnumerable<object> a_params = null,
        ATLogLevel a_level = ATLogLevel.WARNING,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE(a_msg, a_params, ATLogEventType.WARNING, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void WARNING(Func<object> a_msgFunc,
        ATLogLevel a_level = ATLogLevel.WARNING,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE(a_msgFunc, ATLogEventType.WARNING, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void INFO(object a_msg,
        IEnumerable<object> a_params = null,
        ATLogLevel a_level = ATLogLevel.INFO,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE(a_msg, a_params, ATLogEventType.INFO, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void INFO(Func<object> a_msgFunc,
        ATLogLevel a_level = ATLogLevel.INFO,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE(a_msgFunc, ATLogEventType.INFO, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    /// <summary>
    /// When the event type is NONE, it becomes WARNING if ATLogHelper.HasException finds an
    /// exception in the message or params, and INFO otherwise. STATUS is what ASSERT sends; it
    /// becomes WARNING and gets the "---ASSERT--- " prefix.
    /// </summary>
    public void TRACE(object a_msg,
        IEnumerable<object> a_params = null,
        ATLogEventType a_type = ATLogEventType.NONE,
        ATLogLevel a_level = ATLogLevel.DEBUG,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        var prefix = "";
        if (a_type == ATLogEventType.NONE)
        {
            a_type = ATLogHelper.HasException(a_msg, a_params)
                ? ATLogEventType.WARNING
                : ATLogEventType.INFO;
        }
        else if (a_type == ATLogEventType.STATUS)
        {
            a_type = ATLogEventType.WARNING;
            prefix = "---ASSERT--- ";
        }

        // Called outside the try block because IsActive catches its own errors and returns false.
        bool doLog = IsActive(a_level);
        try
        {
            if (doLog || LogHookActive)
            {
                ATLogEntryData entry;
                // When the message itself is an exception, it is also passed to the entry
                // constructor, so the entry carries the exception object as well as its text.
                if (a_msg is Exception exception)
                {
                    // On this path the source is built from caller member, file and line, not from
                    // a string the caller gives.
                    entry = new ATLogEntryData(a_level, m_logCategory,
                      prefix + ATLogHelper.FormatMessage(a_msg, a_params, IsActive(ATLogLevel.DEBUG)),
                      ATLogHelper.FormatSource(a_memberName, a_filePath, a_lineNumber), exception);
                }
                else
                {
                    entry = new ATLogEntryData(a_level, m_logCategory,
                      prefix + ATLogHelper.FormatMessage(a_msg, a_params, IsActive(ATLogLevel.DEBUG)),
                      ATLogHelper.FormatSource(a_memberName, a_filePath, a_lineNumber));
                }

                entry.Module = m_logModule;
                entry.EventType = a_type;
                // Popup is always false on the TRACE paths.
                entry.Popup = false;

                if (doLog)
                    LogCategory.WriteLog(entry);

                if (LogHookActive)
                    LogHookWrite(entry, doLog);
            }
        }
        catch (Exception)
        { }
    }

    /// <summary>
    /// The level is checked before the delegate runs. Unlike the object overload, this one returns
    /// when the level is off even if the hook is active, so the hook never sees such entries.
    /// </summary>
    public void TRACE(Func<object> a_msgFunc, ATLogEventType a_type = ATLogEventType.NONE, ATLogLevel a_level = ATLogLevel.DEBUG, [CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0)
    {
        if (!IsLogEnabled(a_level)) return;

        object message;
        try
        {
            message = a_msgFunc();
        }
        catch (Exception e)
        {
            // An exception from the delegate becomes the logged message instead of reaching the
            // caller.
            message = "Error while logging: " + ATLogHelper.CreateFullExceptionText(e);
        }
        // Passes an empty params array. The object overload then checks the level again and builds
        // the entry.
        TRACE(message, new object[0], a_type, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    /// <summary>
    /// With no condition given, the condition is true unless a_msg is an Exception. So ASSERT(ex)
    /// logs and ASSERT("text") alone does not. With an explicit condition, a true value returns
    /// without logging.
    /// </summary>
    public void ASSERT(object a_msg, IEnumerable<object> a_params = null, bool? a_condition = null, [CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0)
    {
        if (a_condition == null) a_condition = !(a_msg is Exception);
        if (a_condition.Value) return;

        // STATUS at DEBUG level makes TRACE log it as a WARNING with the assert prefix.
        TRACE(a_msg, a_params, ATLogEventType.STATUS, ATLogLevel.DEBUG, a_memberName, a_filePath, a_lineNumber);
    }

    /// <summary>
    /// A null guid becomes Guid.Empty before ATActivityTracerFactory.StartEmptyTrace is called.
    /// This logger keeps no state about the activity.
    /// </summary>
    public IATActivityTracer StartTraceActivity(string a_activityName, Guid? a_guid = null)
    {
        if (a_guid == null) a_guid = Guid.Empty;
        return TraceListenerExtensions.ATActivityTracerFactory.StartEmptyTrace(a_activityName, a_guid.Value);
    }

    /// <summary>
    /// Hands the guid to ATActivityTracerFactory.UseEmptyTrace and returns its tracer unchanged.
    /// </summary>
    public IATActivityTracer UseTraceActivity(Guid a_guid)
    {
        return TraceListenerExtensions.ATActivityTracerFactory.UseEmptyTrace(a_guid);
    }

    #endregion
    #region TRACE: SRC Core methods
    /// <summary>
    /// The _SRC variants take the source from a_sourceFunc instead of the caller location. The
    /// location moves into the message text.
    /// </summary>
    public void ERROR_SRC(Func<object> a_sourceFunc, object a_msg,
        IEnumerable<object> a_params = null, ATLogLevel a_level = ATLogLevel.ERROR,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE_SRC(a_sourceFunc, a_msg, a_params, ATLogEventType.ERROR, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void ERROR_SRC(Func<object> a_sourceFunc, Func<object> a_msgFunc,
        ATLogLevel a_level = ATLogLevel.ERROR,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE_SRC(a_sourceFunc, a_msgFunc, ATLogEventType.ERROR, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void WARNING_SRC(Func<object> a_sourceFunc, object a_msg,
        IEnumerable<object> a_params = null, ATLogLevel a_level = ATLogLevel.WARNING,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE_SRC(a_sourceFunc, a_msg, a_params, ATLogEventType.WARNING, a_level, a_memberName, a_filePath, a_lineNumber);
    }
    public void WARNING_SRC(Func<object> a_sourceFunc, Func<object> a_msgFunc,
        ATLogLevel a_level = ATLogLevel.WARNING,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE_SRC(a_sourceFunc, a_msgFunc, ATLogEventType.WARNING, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void INFO_SRC(Func<object> a_sourceFunc, object a_msg,
        IEnumerable<object> a_params = null, ATLogLevel a_level = ATLogLevel.INFO,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE_SRC(a_sourceFunc, a_msg, a_params, ATLogEventType.INFO, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    public void INFO_SRC(Func<object> a_sourceFunc, Func<object> a_msgFunc,
        ATLogLevel a_level = ATLogLevel.INFO,
        [CallerMemberName] string a_memberName = "",
        [CallerFilePath] string a_filePath = "",
        [CallerLineNumber] int a_lineNumber = 0)
    {
        TRACE_SRC(a_sourceFunc, a_msgFunc, ATLogEventType.INFO, a_level, a_memberName, a_filePath, a_lineNumber);
    }


    /// <summary>
    /// Same event type mapping as TRACE. The source comes from the delegate, and the message gets a
    /// newline plus the formatted caller location.
    /// </summary>
    public void TRACE_SRC(Func<object> a_sourceFunc, object a_msg, IEnumerable<object> a_params = null, ATLogEventType a_type = ATLogEventType.NONE, ATLogLevel a_level = ATLogLevel.DEBUG, [CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0)
    {
        var prefix = "";
        if (a_type == ATLogEventType.NONE)
        {
            a_type = ATLogHelper.HasException(a_msg, a_params)
                ? ATLogEventType.WARNING
                : ATLogEventType.INFO;
        }
        else if (a_type == ATLogEventType.STATUS)
        {
            a_type = ATLogEventType.WARNING;
            prefix = "---ASSERT--- ";
        }

        bool doLog = IsActive(a_level);
        try
        {
            if (doLog || LogHookActive) // important because the user defined function a_sourceFunc could be long-running
            {
                string source = null;
                try
                {
                    // The source object is formatted without params and with the debug flag false,
                    // whatever the active levels.
                    source = ATLogHelper.FormatMessage(a_sourceFunc(), null, false);
                }
                catch (Exception e)
                {
                    // An exception from the source delegate becomes the source text, so the entry
                    // is still written.
                    source = "Error while logging: " + ATLogHelper.CreateFullExceptionText(e);
                }

                // Example: message "x" called from member M becomes "x", a newline, then the text
                // FormatSource builds from M, the file and the line.
                var entry = new ATLogEntryData(a_level, m_logCategory,
                  prefix + ATLogHelper.FormatMessage(a_msg, a_params, IsActive(ATLogLevel.DEBUG)) + Environment.NewLine + ATLogHelper.FormatSource(a_memberName, a_filePath, a_lineNumber), source);

                entry.Module = m_logModule;
                entry.EventType = a_type;
                // Popup is always false here as well.
                entry.Popup = false;

                if (doLog)
                    LogCategory.WriteLog(entry);

                if (LogHookActive)
                    LogHookWrite(entry, doLog);
            }
        }
        catch (Exception)
        { }

    }
    /// <summary>
    /// Same pattern as the delegate form of TRACE: the level check comes first, then the message
    /// delegate, whose failure turns into message text.
    /// </summary>
    public void TRACE_SRC(Func<object> a_sourceFunc, Func<object> a_msgFunc, ATLogEventType a_type = ATLogEventType.NONE, ATLogLevel a_level = ATLogLevel.DEBUG, [CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0)
{
        if (!IsLogEnabled(a_level)) return;

        object message;
        try { message = a_msgFunc(); } 
        catch (Exception e){ message = "Error while logging: " + ATLogHelper.CreateFullExceptionText(e); }
        // a_sourceFunc is passed on without being called. The object overload calls it only once
        // it decides to build an entry.
        TRACE_SRC(a_sourceFunc, message, new object[0], a_type, a_level, a_memberName, a_filePath, a_lineNumber);
    }

    /// <summary>
    /// Same default condition rule as ASSERT: with no condition, only an Exception message is
    /// logged.
    /// </summary>
    public void ASSERT_SRC(Func<object> a_sourceFunc, object a_msg, IEnumerable<object> a_params = null, bool? a_condition = null, [CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0)
    {
        if (a_condition == null) a_condition = !(a_msg is Exception);
        if (a_condition.Value) return;

        // Goes through TRACE_SRC as STATUS at DEBUG level, so it is logged as a WARNING with the
        // assert prefix.
        TRACE_SRC(a_sourceFunc, a_msg, a_params, ATLogEventType.STATUS, ATLogLevel.DEBUG, a_memberName, a_filePath, a_lineNumber);
    }

    #endregion
}
}
