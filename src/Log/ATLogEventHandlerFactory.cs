/*
 * Builds ATLogEventHandler instances by class name and applies any handler level and parameters
 * stored in the directory. A static table maps "module/category" keys to directory object GUIDs.
 * It is filled lazily on first lookup, or explicitly by LoadHandlerGUIDLookup, which first
 * migrates handler objects out of the configuration root when the stored log database version is
 * older. ClearHandlerGUIDLookup drops the table so the next lookup reloads it. Directory reads run
 * with ATLogManager.Active switched off and restored afterwards.
 */
using System.Collections;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Loader;
using System.Reflection;

namespace CALBEREL.Atlas.Log
{
    /// <summary>
    /// Describing ATLogEventHandlerFactory.
    /// </summary>
    public class ATLogEventHandlerFactory
    {
        /// <summary>
        /// Null until loaded; maps key strings to the ATGuid of each stored handler object.
        /// </summary>
        private static Hashtable m_savedHandler = null;

        /// <summary>
        /// Erstellt ein neuen LogHandler.
        /// </summary>
        /// <param name="a_moduleName"></param>
        /// <param name="a_category"></param>
        /// <param name="a_className"></param>
        /// <returns></returns>
        public static ATLogEventHandler CreateHandler(string a_moduleName, string a_category, string a_className)
        {
            Assembly actual = null;
            ATLogEventHandler newHandler = null;
            ATLogHandlerInfo info = null;

            actual = Assembly.GetExecutingAssembly();
            // Example: module "Core" and category "Startup" look up the key "Core/Startup".
            info = LoadHandler(a_moduleName + "/" + a_category);
            if (info != null
                && string.IsNullOrEmpty(info.ClassName) == false)
            {
                // A stored entry naming one of these five classes, compared case-insensitively, is
                // discarded entirely, so a_className is instantiated and neither the stored level
                // nor the stored parameters are applied.
                if (string.Compare(info.ClassName, "ATLogEventHandlerFile", true) == 0
                    || string.Compare(info.ClassName, "ATLogEventHandlerMail", true) == 0
                    || string.Compare(info.ClassName, "ATLogEventHandlerUserdefinied", true) == 0
                    || string.Compare(info.ClassName, "ATLogEventHandlerDotNetDiagnostic", true) == 0
                    || string.Compare(info.ClassName, "ATLogEventHandlerDatabase", true) == 0)
                    info = null;
            }
            string name = "CALBEREL.Atlas.Log." + (info != null ? info.ClassName : a_className);

            try
            {
                // Only types in the executing assembly under the CALBEREL.Atlas.Log namespace can
                // be created. Every failure here, including a null result or an exception from
                // InitParameter, surfaces as ATExceptionLogHandlerNotFound carrying the full type
                // name.
                newHandler = (ATLogEventHandler)actual.CreateInstance(name);
                if (newHandler == null)
                    throw new ATExceptionLogHandlerNotFound(ResX.Ids_CantCreateLogHandlerInstanceObj(name));
                newHandler.InitParameter(a_moduleName, a_category);
            }
            catch
            {
                throw new ATExceptionLogHandlerNotFound(ResX.Ids_CantCreateLogHandlerInstanceObj(name));
            }
            if (info != null && newHandler != null)
            {
                newHandler.SetLogLevel(info.LogLevel);
                IDictionaryEnumerator enumerator = info.GetParameters();
                while (enumerator.MoveNext())
                {
                    // SetParameterValue only updates parameters the handler already defines, so
                    // stored keys it does not know are dropped without error.
                    newHandler.SetParameterValue(enumerator.Key.ToString(), enumerator.Value.ToString());
                }
            }
            return newHandler;
        }

        /// <summary>
        /// Erstellt ein neuen LogHandler.
        /// </summary>
        /// <param name="a_moduleName"></param>
        /// <param name="a_categoryAttribute"></param>
        /// <returns></returns>
        public static ATLogEventHandler CreateHandler(string a_moduleName, ATLogCategoryAttribute a_categoryAttribute)
        {

            // Both the category name and the default handler class must be non-empty; otherwise
            // ATLogExceptionWrongAttributeParameters is thrown.
            if (a_categoryAttribute.CategoryName.Length > 0 && a_categoryAttribute.DefaultLogHandler.Length > 0)
                return CreateHandler(a_moduleName, a_categoryAttribute.CategoryName, a_categoryAttribute.DefaultLogHandler);

            else
            {
                throw new ATLogExceptionWrongAttributeParameters(ResX.Ids_LogMessageWinEventObj(a_moduleName.ToString(), a_categoryAttribute.ToString(), ""));
            }
        }

        public static void ClearHandlerGUIDLookup()
        {
            // The next LoadHandler call rebuilds the table from the directory.
            m_savedHandler = null;
        }

        /// <summary>
        /// Verschiebt die unter der Konfigurationswurzel gespeicherten LogHandler unter den LogHandler-Elternknoten.
        /// </summary>
        private static void MigateLogHandlerInDB()
        {
            string[] configProperty = new string[1];
            string[] configValueProps = new string[1];

            configProperty[0] = "calberelAtlasLogHandler";
            configValueProps[0] = "calberelAtlasLogHandler_calberelAtlasKey";

            try
            {
                ATDirectoryObjectDictionary childObjects = null;

                // Selects child objects of the configuration root that carry the handler key
                // property and moves each one under LogHandlerParentGUID; any failure ends the
                // loop silently, leaving later objects where they were.
                childObjects = ATDirectoryServices.GetChildObjects(ATDirectoryServices.ConfigurationRootGuid, configValueProps, configProperty, false);

                if (childObjects != null)
                {
                    foreach (ATDirectoryObject o in childObjects)
                    {
                        ATLogHandlerData c = new ATLogHandlerData();
                        c.Read(o.ObjectGuid);
                        c.Move(ATLogServices.LogHandlerParentGUID);
                    }
                }
            }
            catch
            { 
            }
        }


        public static void LoadHandlerGUIDLookup()
        {

            int version = ATDataServices.GetVersion(ATLoaderServices.ModuleIdAtlas + ".LogDBVersion");

            if (version < ATLoaderServices.LogDBVersion)
            {
                // The version is written even if migration failed part way, so a failed migration
                // is not retried on the next load.
                MigateLogHandlerInDB();
                ATDataServices.SetVersion(ATLoaderServices.ModuleIdAtlas + ".LogDBVersion", ATLoaderServices.LogDBVersion);
            }

            m_savedHandler = null;
            // Rebuilt from scratch, so entries removed from the directory also disappear from the
            // lookup.
            m_savedHandler = new Hashtable();
            LoadHandlerGUIDS();
        }

        private static void LoadHandlerGUIDS()
        {
            string[] configProperty = new string[1];
            string[] configValueProps = new string[1];

            configProperty[0] = "calberelAtlasLogHandler";
            configValueProps[0] = "calberelAtlasLogHandler_calberelAtlasKey";

            try
            {
                ATDirectoryObjectDictionary childObjects = null;

                bool wasActive = ATLogManager.Active;
                try
                {
                    // Logging stays off only for the directory read and is restored in finally,
                    // even if the read throws.
                    ATLogManager.Active = false;

                    childObjects = ATDirectoryServices.GetChildObjects(ATLogServices.LogHandlerParentGUID, configValueProps, configProperty, false);
                }
                finally
                {
                    ATLogManager.Active = wasActive;
                }
                if (childObjects != null)
                {
                    foreach (ATDirectoryObject o in childObjects)
                    {
                        // The key is the first value of the key property. A duplicate key makes
                        // Add throw and falls through to the catch, keeping the entries added so
                        // far.
                        m_savedHandler.Add(o.Properties["calberelAtlasLogHandler_calberelAtlasKey"].Values.ValueArray[0], o.ObjectGuid);
                    }
                }
            }
            catch
            {
                // On any failure, an entry keyed by the text of ATGuid.EmptyGuid() is added;
                // entries added before the failure stay.
                m_savedHandler.Add((ATGuid.EmptyGuid()).ToString(), ATGuid.EmptyGuid());
            }
        }

        private static ATLogHandlerInfo LoadHandler(string a_key)
        {
            // Lazy loading here skips the version check and migration done by
            // LoadHandlerGUIDLookup.
            if (m_savedHandler == null)
            {
                m_savedHandler = new Hashtable();
                LoadHandlerGUIDS();
            }

            if (m_savedHandler.ContainsKey(a_key))
            {
                ATLogHandlerData c = new ATLogHandlerData();

                bool wasActive = ATLogManager.Active;
                try
                {
                    ATLogManager.Active = false;
                    c.Read((ATGuid)m_savedHandler[a_key]);
                    c.PostRetrieve();

                    // A read that leaves RDN null counts as no stored handler, and CreateHandler
                    // then uses the requested class.
                    if (c.RDN == null)
                        return null;

                    return c.GetHandlerInfo();
                }
                finally
                {
                    ATLogManager.Active = wasActive;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// No instances are created; every member is static.
        /// </summary>
        private ATLogEventHandlerFactory()
        {
        }
    }
}
