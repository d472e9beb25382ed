/*
 * Class-level attribute that ATVisualActionManager reads from both the manager type and the action
 * type to decide whether executions are logged and when PrepareLogging fires.
 */
using System;

namespace CALBEREL.Atlas.Visualization
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ATVisualActionLoggingAttribute : Attribute
    {
        public bool LoggingEnabled { get; set; }
        public ATVisualActionPrepareLoggingModes PrepareLoggingMode { get; set; }

        public ATVisualActionLoggingAttribute()
        {
            LoggingEnabled = true;
            PrepareLoggingMode = ATVisualActionPrepareLoggingModes.RaiseBeforeExecute;
        }
    }
}
