/*
 * Reports an app that is still in use, carrying its entry id, display name and a set of usage
 * reports. The three public constructors differ only in which message and inner exception they
 * pass to the base, and each stores its own clones of the reports. The serialization constructor
 * and GetObjectData form a pair that round-trips the three extra properties under matching keys.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace CALBEREL.Atlas.Graph
{
    [Serializable]
    public class GraphAppInUseException : Exception
    {
        public ATGuid AppEntryId { get; private set; }
        public string AppDisplayName { get; private set; }
        public GraphAppUsageReport[] UsageReports { get; private set; }

        /// <summary>
        /// A null report array becomes an empty array, so these constructors never leave
        /// UsageReports null; each element is cloned, so later edits to the caller's reports do not
        /// reach the exception, and a null element throws NullReferenceException.
        /// </summary>
        public GraphAppInUseException(ATGuid appEntryId, string appDisplayName, GraphAppUsageReport[] usageReports)
        {
            AppEntryId = appEntryId;
            AppDisplayName = appDisplayName;
            UsageReports = usageReports == null
                ? Array.Empty<GraphAppUsageReport>()
                : usageReports.Select(item => (GraphAppUsageReport)item.Clone()).ToArray();
        }

        public GraphAppInUseException(ATGuid appEntryId, string appDisplayName, string message, GraphAppUsageReport[] usageReports)
            : base(message)
        {
            AppEntryId = appEntryId;
            AppDisplayName = appDisplayName;
            UsageReports = usageReports == null
                ? Array.Empty<GraphAppUsageReport>()
                : usageReports.Select(item => (GraphAppUsageReport)item.Clone()).ToArray();
        }

        public GraphAppInUseException(ATGuid appEntryId, string appDisplayName, string message, Exception innerException, GraphAppUsageReport[] usageReports)
            : base(message, innerException)
        {
            AppEntryId = appEntryId;
            AppDisplayName = appDisplayName;
            UsageReports = usageReports == null
                ? Array.Empty<GraphAppUsageReport>()
                : usageReports.Select(item => (GraphAppUsageReport)item.Clone()).ToArray();
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public GraphAppInUseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // These keys must match the ones written in GetObjectData; a missing key makes
            // GetValue throw SerializationException.
            AppEntryId = (ATGuid)info.GetValue("GraphAppInUseException.AppEntryId", typeof(ATGuid));
            AppDisplayName = (string)info.GetValue("GraphAppInUseException.AppDisplayName", typeof(string));
            UsageReports = (GraphAppUsageReport[])info.GetValue("GraphAppInUseException.UsageReports", typeof(GraphAppUsageReport[]));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first so that the base deserialization constructor can restore
            // the message and inner exception.
            base.GetObjectData(info, context);

            info.AddValue("GraphAppInUseException.AppEntryId", AppEntryId, typeof(ATGuid));
            info.AddValue("GraphAppInUseException.AppDisplayName", AppDisplayName, typeof(string));
            info.AddValue("GraphAppInUseException.UsageReports", UsageReports, typeof(GraphAppUsageReport[]));
        }
    }
}
