/*
 * Holds the log-handler directory constants and returns the parent GUID under which log handlers
 * are placed, falling back to the empty GUID when the directory lookup fails.
 */
using System;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Log
{
    public class ATLogServices
    {
        public const String DictionaryClassName     = "calberelAtlasLogHandler";
		public const String DictionaryObjectKey		= "calberelAtlasLogHandler_calberelAtlasKey";

        private ATLogServices()
        {
        }

		// ------------------------------------------------------------------
		// LogHandler 
		// ------------------------------------------------------------------
		public static ATGuid LogHandlerParentGUID
        {
            get
            {
                // Any exception from the directory lookup yields ATGuid.EmptyGuid() instead of
                // propagating.
                try
                {
                    return(ATDirectoryServices.ContainerLogGuid);
                }
                catch
                {
                    return(ATGuid.EmptyGuid());
                }
            }
        }
	}
}
