/*
 * Writes administrator log entries to the "Main" database, one at a time under a static lock, and
 * from time to time trims the entry table. After each save it keeps rate statistics. The first
 * entry after a reset reads the maximum size from configuration and starts a 10-second window.
 * Later entries count up, and once the window has passed or the rate exceeds maxSize/10 per
 * second, the statistics reset and LimitLog trims the table. Every exception, including a failed
 * save, is swallowed.
 */
using CALBEREL.Atlas;
using CALBEREL.Atlas.Config;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.EfDataModel;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;


namespace CALBEREL.Atlas.Visualization
{
    public static class ATVisualActionLogging
    {
        /// <summary>
        /// Length of the statistics window; it is also the divisor for the allowed entries per
        /// second.
        /// </summary>
        private static readonly TimeSpan TrimWindow = TimeSpan.FromSeconds(10);

        /// <summary>
        /// The next five fields are shared by all callers and are changed only inside the lockLog
        /// lock in Log.
        /// </summary>
        private static int administratorLogMaxSize = 0;
        private static DateTime lastLimitLog = DateTime.MinValue;
        private static object lockLog = new object();
        private static double maxNumberOfEntriesPerSecond = 0;
        private static int numberOfEntriesSinceLastLimitLog = 0;

        private static void LimitLog(EfDbContext efDbContext)
        {
            // A maximum size of zero or less disables trimming. The ordering clause passed on is
            // "[Created] DESC", built from the entity's property name.
            if (administratorLogMaxSize > 0)
            {
                efDbContext.DsAdminLogEntries.EmLimitSize(efDbContext, administratorLogMaxSize, @"[" + typeof(EfAdminLogEntry).GetProperty("Created").Name + "] DESC");
            }
        }

        public static void Log(string actionID, string admin, string changedObject, string changedObjectContainer, string description, bool roleSuperadmin)
        {
            try
            {
                lock (lockLog)
                {
                    using (EfDbContext efDbContext = EfDbContext.Create(ATDataServices.GetDBConnection("Main"), true))
                    {
                        efDbContext.DsAdminLogEntries.Add(new EfAdminLogEntry
                        {
                            ActionID = actionID,
                            Admin = admin,
                            ChangedObject = changedObject,
                            ChangedObjectContainer = changedObjectContainer,
                            Description = description,
                            RoleSuperadmin = roleSuperadmin
                        });
                        efDbContext.SaveChanges();

                        // Check limit
                        #region AdminLog limit checking

                        if (lastLimitLog.Equals(DateTime.MinValue))
                        {
                            // Configuration is re-read on every reset, so a changed maximum size
                            // takes effect at the next window.
                            administratorLogMaxSize = ATConfigFile.AdministratorLogMaxSize;
                            lastLimitLog = DateTime.Now;
                            // Example: a maximum of 1000 gives 100 entries per second. A maximum
                            // of 0 gives a rate of 0, so the second entry always exceeds it and
                            // resets the window, while LimitLog does nothing.
                            maxNumberOfEntriesPerSecond = administratorLogMaxSize / TrimWindow.TotalSeconds;

                            numberOfEntriesSinceLastLimitLog = 1;
                        }
                        else
                        {
                            numberOfEntriesSinceLastLimitLog++;

                            var timeDif = DateTime.Now.Subtract(lastLimitLog);
                            // Elapsed time is floored at 1 second; for example, 50 entries within
                            // 0.3 s give 50/1 = 50 per second, not about 167.
                            double numberOfEntriesPerSecond = (numberOfEntriesSinceLastLimitLog / Math.Max(timeDif.TotalSeconds, 1));

                            // Setting lastLimitLog back to MinValue makes the next Log call take
                            // the first branch and start a fresh window.
                            if (timeDif > TrimWindow || numberOfEntriesPerSecond > maxNumberOfEntriesPerSecond)
                            {
                                // Reset statistic data
                                lastLimitLog = DateTime.MinValue;

                                LimitLog(efDbContext);
                            }
                        }

                        #endregion
                    }
                }
            }
            catch { /*errors should not influence the whole response*/ }
        }
    }
}
