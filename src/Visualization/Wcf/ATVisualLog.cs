/*
 * Lazily creates one logger for the connection category and shares it through the static Wcf
 * property; the resource explorer user adapter, for example, logs its IsAdmin failures through it.
 */
using System;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.ATCltDefines;

namespace CALBEREL.Atlas.Visualization.Wcf
{
    /// <summary>
    /// Klasse zum Protokollieren von Meldungen im Atlas-Client. 
    /// </summary>
    sealed class ATVisualLog
    {
        private static ATLoggingEx m_logGeneric = null;
        private static Object m_csGeneric = 1;

        /// <summary>
        /// Logging-Klasse für das WCF-Modul
        /// </summary>
        public static IATLoggingEx Wcf
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the logger exists,
                // and the inner test stops a second thread that waited on the lock from creating
                // another.
                if (m_logGeneric == null)
                {
                    lock (m_csGeneric)
                    {
                        if (m_logGeneric == null)
                        {
                            m_logGeneric = new ATLoggingEx("Atlas", "Atlas.LogCategory.Connection");
                        }
                    }
                }

                return m_logGeneric;
            }
        }
    }
}
