/*
 * Routes log entries from calling code to per-category log handlers. ATLogManager is a lazily
 * created singleton. On creation it reads an optional "LogEventHandlerDebug" config node into a
 * generic handler that overrides the per-category handlers, hooks AssemblyLoad, and turns the
 * ATLogModuleAttribute and ATLogCategoryAttribute declarations of every loaded assembly into an
 * ATLogModules tree of modules, categories and handlers. WriteLog stamps each entry with the
 * calling assembly's module name and sends it to the generic handler, to a config-driven default
 * handler when no manager exists, or down the tree by module and category name.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Text;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Data;

#endregion

namespace CALBEREL.Atlas.Log
{
    #region class ATLogManager
    
    [Serializable]
	public class ATLogManager  
	{
		#region Statics Variable
		/// <summary>
		/// Master switch: when false, both WriteLog and WriteToLog return 0 without writing. It is
		/// cleared when the constructor fails.
		/// </summary>
		private static bool m_bLogEnabled = true;
            /// <summary>
            /// Cleared once the engine-module references have been loaded, so that dynamic load
            /// runs at most once per process.
            /// </summary>
            private static bool m_isRequiredToLoadVDirAssemblies = true;
		/// <summary>
		/// Built from the "LogEventHandlerDebug" config node. When non-null it receives every entry
		/// and replaces category handlers handed out by GetLogCategory.
		/// </summary>
		private static ATLogEventHandler m_genericLogHandler = null;
		private static ATLogManager m_this = null;
		/// <summary>
		/// Every category created from attributes ends up with this handler class.
		/// </summary>
		public const string DefaultLogHandlerClass = "ATLogEventHandlerWinEvent";

		private ATLogModules m_logModules = new ATLogModules();
		/// <summary>
		/// Maps an assembly full name to its module name, so attribute reflection runs once per
		/// assembly.
		/// </summary>
		private Hashtable m_assemblyModuleList = Hashtable.Synchronized(new Hashtable());
		#endregion

		#region Constructor / Destructor
		/// <summary>
		/// The AssemblyLoad hook is attached before Reload, so assemblies loaded during the initial
		/// scan are inspected as well. Any failure here disables logging for the whole process,
		/// although the half-built instance is still returned by Instance.
		/// </summary>
		private ATLogManager()
		{
			try
			{
				m_genericLogHandler = ReadConfigFileSettings("LogEventHandlerDebug");
				AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
				Reload();
			}
			catch (System.Exception)
			{
                m_bLogEnabled = false;
			}
		}						

		#endregion

		#region public / protected Functions
		#region Properties

			/// <summary>
			/// muxThis serialises Instance. bInConstruct is true while the constructor runs.
			/// Because lock is re-entrant on the same thread, logging triggered from inside the
			/// constructor reaches Instance and gets null instead of starting a second
			/// construction.
			/// </summary>
			private static object muxThis = new object();
			private static bool bInConstruct = false;
            private static bool m_bActive = false;

            public static bool Active
            {
                set { m_bActive = value; }
                get { return m_bActive; }
            }
            /// <summary>
            /// Returns null until Active is set to true, and returns null during construction. In
            /// both cases WriteLog falls back to the default handler.
            /// </summary>
            public static ATLogManager Instance
            {
                get
                {
                    lock (muxThis)
                    {
                        try
                        {
                            if (m_bActive == false)
                                return null;
                            if (bInConstruct == true)
                            {
                                return null;
                            }

                            if (m_this == null)
                            {
                                bInConstruct = true;
                                m_this = new ATLogManager();
                                bInConstruct = false;
                            }
                        }
                        catch (Exception)
                        {
                            m_this = null;
                        }
                        finally
                        {
                            // Runs even if construction throws, so a failed attempt does not block
                            // later calls.
                            bInConstruct = false;
                        }
                    }
                    return m_this;
                }
            }

        #endregion

        #region Category, Module Add/Remove functions

        /// <summary>
        /// Rebuilds the handler of one existing category. If the module or category is unknown,
        /// nothing happens. If creating or initialising the new handler throws, the previous
        /// handler is put back and the exception is rethrown.
        /// </summary>
        public void Reload(string a_moduleId, string a_categoryId)
        {
            ATLogModule module = m_logModules.GetModule(a_moduleId);
            if (module != null && module.ExistsCategory(a_categoryId) == true)
            {
                Hashtable categoryList = module.GetCategoryList();
                ATLogEventHandler oldHandler = ((ATLogCategory)categoryList[a_categoryId]).LogHandler;
                try
                {
                    ATLogEventHandlerFactory.ClearHandlerGUIDLookup();
                    ATLogEventHandler newHandler = ATLogEventHandlerFactory.CreateHandler(a_moduleId, a_categoryId, string.Empty);
                    ((ATLogCategory)categoryList[a_categoryId]).LogHandler = newHandler;
                    newHandler.InitByGui();
                }
                catch
                {
                    ((ATLogCategory)categoryList[a_categoryId]).LogHandler = oldHandler;
                    throw;
                }
            }
        }

        // ------------------------------------------------------------------
       /// <summary>Reads all categories from server for all loaded modules 
        ///          and creates the log handlers for the new categories. </summary>
        // ------------------------------------------------------------------
        public void Reload()
        {
            // Replacing the whole collection drops all existing handlers and the last-category
            // write cache. Categories are rebuilt only from assemblies that are currently loaded.
            m_logModules = new ATLogModules();
            Assembly[] appDomainAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly assembly in appDomainAssemblies)
            {
                InspectAppDomainAssembly(assembly);
            }
        }

        /// <summary>
        /// Retrieve all log modules, categories and handlers.
        /// </summary>
        /// <returns>List of ATLogModuleInfo</returns>
        public ArrayList GetLogInformation()
        {
            // Builds a detached snapshot. Each category's handler must be non-null here, because
            // its type, name, parameters and level are read.
            ArrayList modules = new ArrayList();
            IDictionaryEnumerator moduleEnum = m_logModules.GetModuleList().GetEnumerator();
            while (moduleEnum.MoveNext() == true)
            {
                ATLogModule module = (ATLogModule)moduleEnum.Value;
                ArrayList categories = new ArrayList();
                IDictionaryEnumerator categoryEnum = module.GetCategoryList().GetEnumerator();
                while (categoryEnum.MoveNext() == true)
                {
                    ATLogCategory category = (ATLogCategory)categoryEnum.Value;
                    // Handler key is module id, slash, category name; for example, module "Atlas"
                    // and category "Db" give "Atlas/Db".
                    ATLogHandlerInfo logHandlerInfo = new ATLogHandlerInfo(module.Id + "/" + category.Name
                                                                         , category.LogHandler.GetType().ToString()
                                                                         , category.LogHandler.Name
                                                                         , category.LogHandler.GetParameters());
                    logHandlerInfo.LogLevel = category.LogHandler.GetLogLevel();
                    categories.Add(new ATLogCategoryInfo(category.Name
                                                       , category.Description
                                                       , category.ProductMembership
                                                       , category.ServerFunctionsMembership
                                                       , logHandlerInfo));
                }
                modules.Add(new ATLogModuleInfo(module.Id, module.DisplayName, module.Description
                                              , module.ProductMembership, module.ServerFunctionsMembership, categories));
            }
            return modules;
        }
        #endregion
		#endregion

		#region Log Functionality
		// ------------------------------------------------------------------
		/// <summary>Outputs a string to the log with the given log level.</summary>
		/// <param name="a_logData">A AtLogEntryData structure to log</param>
        /// <remarks>!! Be aware that the ATLogManager must be 
        /// enables by <c>ATLogManager.Active = true</c></remarks>
        /// 
        // ------------------------------------------------------------------
        public static int WriteLog(ATLogEntryData a_logData)
        {
            // GetCallingAssembly resolves to the assembly that called WriteLog, which decides the
            // module name below.
            if (m_bLogEnabled == false)
            {
                return 0;
            }
            ATLogManager logger = ATLogManager.Instance;
            if (logger == null)
            {
                // Without a manager, the attribute is read on every call, because the per-assembly
                // cache belongs to the instance.
                a_logData.Module = GetModuleNameRaw(Assembly.GetCallingAssembly());
            }
            else
            {
                a_logData.Module = logger.GetModuleName(Assembly.GetCallingAssembly());
            }
            // The generic handler takes precedence over both the default handler and the module
            // tree.
            if (m_genericLogHandler != null)
            {
                return (m_genericLogHandler.WriteLog(a_logData));
            }

            if (logger == null)
            {
                // GetDefaultLogHandler rereads the config file and builds a new handler on each
                // such call.
                return GetDefaultLogHandler().WriteLog(a_logData);
            }

            return logger.WriteToLog(a_logData);
        }

        public int WriteToLog(ATLogEntryData a_logData)
        {
            if (m_bLogEnabled == false)
            {
                return 0;
            }
            // An empty module is resolved from this method's caller. An empty category cannot be
            // routed and throws.
            if (a_logData.Module.Length == 0)
            {
                a_logData.Module = Instance.GetModuleName(Assembly.GetCallingAssembly());
            }
            if (a_logData.Category.Length == 0)
            {
				throw (new ATLogExceptionNoLogCategory(ResX.Ids_LogExceptionNoCategoryObj));
            }
            if(m_genericLogHandler != null)
            {
                return (m_genericLogHandler.WriteLog(a_logData));
            }
            // Returns 1 when a matching category was found, -1 when module or category is unknown,
            // or the cached category's own result on a cache hit.
            return (m_logModules.WriteLog(a_logData));
        }

        public bool HasGenericLogHandler()
        {
            return (m_genericLogHandler != null);
        }

        private static string GetModuleNameRaw(Assembly a_assembly)
        {
            // "Atlas" is the module used for assemblies without an ATLogModuleAttribute, matching
            // InspectAppDomainAssembly.
            string name = "Atlas";
            object[] attributes = a_assembly.GetCustomAttributes(typeof(ATLogModuleAttribute), true);
            if (attributes.Length > 0)
            {
                ATLogModuleAttribute moduleAttr = (ATLogModuleAttribute)attributes[0];
                name = moduleAttr.ModuleName;
            }
            return name;
        }

        private string GetModuleName(Assembly a_assembly)
        {
            // The cache is keyed by the assembly full name, so the attribute is read only once per
            // assembly. Two threads that both miss write the same name, so the second write is
            // harmless.
            string name = (string)m_assemblyModuleList[a_assembly.FullName];
            if (name == null)
            {
                name = GetModuleNameRaw(a_assembly);
                m_assemblyModuleList[a_assembly.FullName] = name;
            }
            return name;
        }
        public static bool Enabled
        {
            set { m_bLogEnabled = value; }
            get { return m_bLogEnabled; }
        }

		/// <summary>
		/// Returns null when the module or category is unknown. With a generic handler present,
		/// that handler is written into the stored category, so the replacement outlasts this call.
		/// </summary>
		public IATLogCategory GetLogCategory(string a_module, string a_category)
		{
            ATLogModule module = m_logModules.GetModule(a_module);
			if(module != null && module.ExistsCategory(a_category) == true)
			{
                Hashtable categoryList = module.GetCategoryList();
                if (m_genericLogHandler == null)
                    return ((IATLogCategory)categoryList[a_category]);
				
                ATLogCategory logCategory = (ATLogCategory)categoryList[a_category];
                logCategory.LogHandler = m_genericLogHandler;
				return (logCategory);
			}
			return(null);
		}
		#endregion

        #region Load all Module and Categories from Assembly
        // ------------------------------------------------------------------
        /// <summary>Dynamically adds all the log modules from the assembly 
        ///          and their containing log categories.</summary>
        /// <param name="a_asm">The Assembly to inspect.</param>
        // ------------------------------------------------------------------
        public void InspectAppDomainAssembly(Assembly a_asm)
        {
            // Serialises inspections coming from Reload and from AssemblyLoad events on other
            // threads.
            lock (typeof(ATLogManager))
            {
                // Attributes of a reflection-only assembly cannot be instantiated through
                // GetCustomAttributes, so such assemblies are skipped.
                if(a_asm.ReflectionOnly == true)
                    return;
                Object[] attributes = a_asm.GetCustomAttributes(typeof(ATLogModuleAttribute), true);
                string description = string.Empty;
                string displayName = string.Empty;
                string strModuleName = string.Empty;
                // An assembly without a module attribute adds its categories to the "Atlas" module
                // with resource texts.
                if (attributes.Length.Equals(0) == true)
                {
                    description = CALBEREL.Atlas.ResX.Ids_ModuleDescription;
                    displayName = CALBEREL.Atlas.ResX.Ids_ModuleDisplayName;
                    strModuleName = "Atlas";
                }
                else
                {
                    description = ((ATLogModuleAttribute)attributes[0]).Description;
                    displayName = ((ATLogModuleAttribute)attributes[0]).DisplayName;
                    strModuleName = ((ATLogModuleAttribute)attributes[0]).ModuleName;
                }
                // AddModule returns the existing module when the id is already present.
                // Description and display name are then overwritten by the latest assembly, while
                // membership flags are ORed, so they accumulate across assemblies.
                ATLogModule module = m_logModules.AddModule(strModuleName);
                module.Description = description;
                module.DisplayName = displayName;
                module.ProductMembership |= attributes.Length > 0 ? ((ATLogModuleAttribute)attributes[0]).ProductMembership : ATProductCALBEREL.None;
                module.ServerFunctionsMembership |= attributes.Length > 0 ? ((ATLogModuleAttribute)attributes[0]).ServerFunctionsMembership : ATServerFunctions.None;

                Object[] categoryAttributes = a_asm.GetCustomAttributes(typeof(ATLogCategoryAttribute), true);

                foreach (ATLogCategoryAttribute attrCategory in categoryAttributes)
                {
                    ATLogModule logCategoryModule = module;
                    // A category may name another module. That module is created if absent, with
                    // its description falling back to the module name. An existing module keeps
                    // its flags unchanged.
                    if (attrCategory.LogModule.Length > 0)
                    {
                        logCategoryModule = m_logModules.GetModule(attrCategory.LogModule);
                        if (logCategoryModule == null)
                        {
                            logCategoryModule = m_logModules.AddModule(attrCategory.LogModule);
                            logCategoryModule.Description = attrCategory.LogModuleDescription.Length > 0 ? attrCategory.LogModuleDescription : attrCategory.LogModule;
                            logCategoryModule.ProductMembership |= attrCategory.ProductMembership;
                            logCategoryModule.ServerFunctionsMembership |= attrCategory.ServerFunctionsMembership;
                        }
                    }
                    // The first assembly to declare a category name in a module keeps it; later
                    // declarations of the same name are ignored.
                    if (logCategoryModule.ExistsCategory(attrCategory.CategoryName) == false)
                    {
                        ATLogCategory logCategory = logCategoryModule.AddCategory(attrCategory.CategoryName);
                        logCategory.Description = attrCategory.Description;
                        logCategory.ProductMembership = attrCategory.ProductMembership;
                        logCategory.ServerFunctionsMembership = attrCategory.ServerFunctionsMembership;

                        // After this step the handler name is DefaultLogHandlerClass whatever the
                        // attribute held, so the check below passes for every new category.
                        if (string.IsNullOrEmpty(attrCategory.DefaultLogHandler) == true
                         || attrCategory.DefaultLogHandler != DefaultLogHandlerClass)
                        {
                            attrCategory.DefaultLogHandler = DefaultLogHandlerClass;
                        }

                        if (attrCategory.DefaultLogHandler.Length > 0)
                        {
                            logCategory.LogHandler = ATLogEventHandlerFactory.CreateHandler(logCategoryModule.Id, attrCategory);
                            // Defaults are applied pairwise only when both arrays exist and have
                            // equal length. For example, names {"File"} with values {"a.log"} set
                            // File to a.log, while two names with one value set nothing.
                            if (attrCategory.DefaultParameters != null && attrCategory.DefaultParameterValues != null && attrCategory.DefaultParameters.Length == attrCategory.DefaultParameterValues.Length)
                            {
                                for (int i = 0; i < attrCategory.DefaultParameters.Length; i++)
                                {
                                    logCategory.LogHandler.SetParameterValue(attrCategory.DefaultParameters[i], (String)attrCategory.DefaultParameterValues[i]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles each assembly loaded after the manager was created. All exceptions are
        /// swallowed, so logging setup never disturbs the load itself.
        /// </summary>
        void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            Assembly assembly = null;
            var isLoadsReferencedAssembliesDynamically = false;
            try
            {
                assembly = args.LoadedAssembly;

                if (IsLoadsReferencedAssembliesDynamically(args.LoadedAssembly))
                {
                    isLoadsReferencedAssembliesDynamically = true;
                    // Loading these references raises AssemblyLoad again. Re-inspecting an
                    // assembly adds nothing, because existing modules and categories are kept.
                    IEnumerable<Assembly> referencedAssemblies = LoadReferencedAssemblies();
                    referencedAssemblies
                        .ForEach(
                            a =>
                            {
                                assembly = a;
                                InspectAppDomainAssembly(a);
                            });

                    // no need to call this method again, so just make it false
                    m_isRequiredToLoadVDirAssemblies = false;
                }
                
                // The triggering assembly is inspected on both paths.
                assembly = args.LoadedAssembly;
                InspectAppDomainAssembly(args.LoadedAssembly);
            }
            catch (Exception)
            {
            }
        }

        private static bool IsLoadsReferencedAssembliesDynamically(Assembly a_assembly)
        {
            // Dynamic assemblies have no code base to test, so they are excluded up front.
            if (a_assembly == null || a_assembly.IsDynamic == true)
            {
                return false;
            }

            // Matches only in a non-client process, only while the one-time flag is set, and
            // case-insensitively on the code base path. If reading CodeBase throws, the result is
            // false.
            if (!CALBEREL.Atlas.ExternalProcess.ATProcessInfo.IsClientProcess && m_isRequiredToLoadVDirAssemblies)
            {
                try
                {
                    return a_assembly.CodeBase.ToLower().Contains("vdirenginemodule.dll");
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Loads "VDirEngineModuleModeServer" and every reference whose name starts with "vdir" in
        /// any case. A reference that fails to load is skipped. If the server assembly itself fails
        /// to load, an empty list is returned.
        /// </summary>
        private static IEnumerable<Assembly> LoadReferencedAssemblies()
        {
            var loadedAssemblies = new List<Assembly>();
            try
            {
                var serverAssembly = Assembly.Load("VDirEngineModuleModeServer");
                AssemblyName[] referencedAssemblies = serverAssembly.GetReferencedAssemblies();
                foreach (AssemblyName referencedAssembly in referencedAssemblies)
                {
                    if (referencedAssembly.Name.ToLower().StartsWith("vdir"))
                    {
                        try
                        {
                            var loadedAssembly = Assembly.Load(referencedAssembly);
                            loadedAssemblies.Add(loadedAssembly);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return loadedAssemblies;
        }

        #endregion

        #region read Config-File
		/// <summary>
		/// Tries three sources in turn, each in its own try: the enabled "LogEventHandlerDefault"
		/// config node, a reflection-created ATLogEventHandlerWinEvent, then a direct construction.
		/// A failure or a null result moves on to the next source.
		/// </summary>
		public static ATLogEventHandler GetDefaultLogHandler()
		{
            ATLogEventHandler logHandler = null;
            try
            {
                logHandler = ReadConfigFileSettings("LogEventHandlerDefault");
            }
            catch { }
            try
            {
				if (logHandler == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
                    String logHandlerClass = "CALBEREL.Atlas.Log.ATLogEventHandlerWinEvent";
					logHandler = (ATLogEventHandler)executingAssembly.CreateInstance(logHandlerClass);
				}
            }
            catch { }
            try
            {
                if (logHandler == null)
                {
                    logHandler = new ATLogEventHandlerWinEvent();
                }
            }
            catch { }
            return (logHandler);
		}

		/// <summary>
		/// Holds one config node's settings. The defaults are disabled, level Error,
		/// DefaultLogHandlerClass and no parameters, so a missing node yields no handler.
		/// </summary>
		private class LogConfigSettings
		{
			#region Variable

			private bool		m_enabled		= false;
			private ATLogLevel  m_level			= ATLogLevel.Error;
			private string		m_logHandler	= DefaultLogHandlerClass;
			private Hashtable	m_parameter		= new Hashtable();

			#endregion

			#region Methods

			/// <summary>
			/// Returns null when disabled. A creation failure is rethrown as ATException naming the
			/// class. The level is set before the configured parameters are applied.
			/// </summary>
			public ATLogEventHandler CreateHandler()
			{
				if (m_enabled == true)
				{
					ATLogEventHandler logHandler;
					try
					{
						logHandler = (ATLogEventHandler)ATLogEventHandlerFactory.CreateHandler(string.Empty, string.Empty, m_logHandler);
					}
					catch
					{
						throw new ATException(ResX.Ids_WrongHandlerClassObj(m_logHandler));
					}

					logHandler.SetLogLevel((int)m_level);
					foreach (string key in m_parameter.Keys)
					{
						logHandler.SetParameterValue(key, (string)m_parameter[key]);
					}

					return(logHandler);
				}
				return(null);
			}

			#endregion

			#region Properties

			public bool Enabled
			{
				get { return m_enabled; }
				set { m_enabled = value; }
			}

			public ATLogLevel Level
			{
				get { return m_level; }
				set { m_level = value; }
			}

			public string LogHandler
			{
				get { return m_logHandler; }
				set { m_logHandler = value; }
			}

			public Hashtable Parameter
			{
				get { return m_parameter; }
				set { m_parameter = value; }
			}

			#endregion

            #region Methods

            /// <summary>
            /// Builds a separate handler only to check the parameter table. ReadConfigFileSettings
            /// calls this before CreateHandler, so invalid parameters stop the process before a
            /// usable handler is returned.
            /// </summary>
            public void Validate()
            {
                if (m_enabled == true)
                {
                    IATLogHandler logHandler;
                    try
                    {
                        logHandler = (IATLogHandler)ATLogEventHandlerFactory.CreateHandler(string.Empty, string.Empty, m_logHandler);
                    }
                    catch
                    {
                        throw new ATException(ResX.Ids_WrongHandlerClassObj(m_logHandler));
                    }

                    logHandler.ValidateParameter(m_parameter);
                }
            }

            #endregion
        }

		/// <summary>
		/// Reads the "name" and "value" attributes in any case. For example, name="File"
		/// value="x.log" adds File mapped to x.log. An element without a name is ignored. A
		/// repeated name makes Hashtable.Add throw, which surfaces as a configuration failure.
		/// </summary>
		private static void ReadConfigLogParameters(XmlTextReader a_config, LogConfigSettings a_logConfigSettings)
		{
			String paramName = "";
			String paramValue = "";

			while (a_config.MoveToNextAttribute())
			{
				if (a_config.Name.ToLower() == "name")
				{
					paramName = a_config.Value;
				}
				if (a_config.Name.ToLower() == "value")
				{
					paramValue = a_config.Value;
				}
			}
			if (paramName.Length > 0)
			{
				a_logConfigSettings.Parameter.Add(paramName, paramValue);
			}
		}

        /// <summary>
        /// Scans the config file at ATLoaderServices.ConfigFilePath for the element named
        /// a_nodeName under "configuration" and builds a handler from it. Returns null when the
        /// node is absent or not enabled. Any failure is wrapped in
        /// ATDataConfigurationFailureException.
        /// </summary>
        private static ATLogEventHandler ReadConfigFileSettings(String a_nodeName)
		{
			LogConfigSettings logConfigSettings = new LogConfigSettings();

			XmlTextReader configReader = null;

			try
			{
				String configFilePath = ATLoaderServices.ConfigFilePath;

				configReader = new XmlTextReader(configFilePath);
				// With no resolver, external references in the file are not fetched.
				configReader.XmlResolver = null;
				while (configReader.Read())
				{
					// "configuration" must match case exactly, while the target node name matches
					// in any case.
					if (configReader.NodeType == System.Xml.XmlNodeType.Element &&
						configReader.Name == "configuration")
					{
						while (configReader.Read())
						{
							if (configReader.NodeType == XmlNodeType.Element &&
								configReader.Name.ToLower() == a_nodeName.ToLower())
							{
								// Attributes of the first matching element are applied, then the
								// "parameter" elements inside this node, up to its end tag.
								while (configReader.MoveToNextAttribute())
								{
									if (configReader.Name.ToLower() == "enabled")
									{
										// Convert.ToBoolean accepts "true" or "false" in any case.
										// Any other text throws and ends up as a configuration
										// failure.
										logConfigSettings.Enabled = Convert.ToBoolean(configReader.Value);
									}
									if (configReader.Name.ToLower() == "level")
									{
										switch (configReader.Value.ToLower().Trim())
										{
											case "alert":
												logConfigSettings.Level = ATLogLevel.Alert;
												break;
											case "debug":
												logConfigSettings.Level = ATLogLevel.Debug;
                                                break;
                                            case "debughigh":
                                                logConfigSettings.Level = ATLogLevel.DebugHigh;
                                                break;
                                            case "error":
                                                logConfigSettings.Level = ATLogLevel.Error;
												break;
											case "information":
												logConfigSettings.Level = ATLogLevel.Information;
												break;
											case "warning":
												logConfigSettings.Level = ATLogLevel.Warning;
												break;
											// An unknown level falls back to Error, the same as
											// the default.
											default:
												logConfigSettings.Level = ATLogLevel.Error;
												break;
										}
									}
									if (configReader.Name.ToLower() == "eventhandler")
									{
										logConfigSettings.LogHandler = configReader.Value.Trim();
									}
								}
								// The reader has to be back on the element before Depth and
								// IsEmptyElement are read, because it was left on an attribute.
								configReader.MoveToElement();
								int nodeDepth = configReader.Depth;
								// A self-closing node has no end tag to wait for, so the parameter
								// loop is skipped.
								bool nodeEnded = configReader.IsEmptyElement;
								while (!nodeEnded && configReader.Read())
								{
									if (configReader.NodeType == XmlNodeType.Element &&
										configReader.Name.ToLower() == "parameter")
									{
										ReadConfigLogParameters(configReader, logConfigSettings);
									}
									// The loop stops at the end tag whose depth equals the node's
									// own depth, so nested end tags do not end it early.
									nodeEnded = configReader.NodeType == XmlNodeType.EndElement && configReader.Depth == nodeDepth;
								}
							}
						}
					}
				}

                logConfigSettings.Validate();

				return(logConfigSettings.CreateHandler());
			}
            catch (Exception exc)
            {
                // Every failure, whatever node was requested, is reported with the config path and
                // "debug".
                throw new ATDataConfigurationFailureException(ATLoaderServices.ConfigFilePath, "debug", exc);
            }
			finally
			{
				// The reader is closed on success and on failure.
				if (configReader != null)
					configReader.Close();
			}
        }
    
        #endregion
    }
	#endregion

    #region class ATLogicModules

    // ----------------------------------------------------------------------
    /// <summary>Represents all atlas log modules.</summary>
	internal class ATLogModules
	{
        /// <summary>
        /// Module ids mapped to ATLogModule. m_lastCategory and m_lastModule form a one-entry cache
        /// of the most recent successful lookup.
        /// </summary>
        private Hashtable m_modules;
		private ATLogCategory m_lastCategory;
		private string m_lastModule;

		// ------------------------------------------------------------------
		/// <summary>Constructor</summary>
        // ------------------------------------------------------------------
        public ATLogModules()
		{
			m_modules		= Hashtable.Synchronized(new Hashtable());
			// The empty-named placeholder and a null module never match a real entry on the first
			// write.
			m_lastCategory	= new ATLogCategory("");
		}

		// ------------------------------------------------------------------
		/// <summary>Adds a new module with an id a_id to the collection.</summary>
		/// <param name="a_id">the module to add.</param>
		/// <returns>the added ATModule</returns>
        // ------------------------------------------------------------------
        public ATLogModule AddModule(string a_id)
		{ 
            return(this.AddModule(new ATLogModule(a_id)));
        }

		// ------------------------------------------------------------------
		/// <summary>Adds a new module with an id a_id to the collection.</summary>
		/// <param name="a_module">the module to add.</param>
		/// <returns>the added ATModule</returns>
        // ------------------------------------------------------------------
        public ATLogModule AddModule(ATLogModule a_module)
		{
			// A duplicate id keeps the first module, and that stored instance is what gets
			// returned.
			if(this.m_modules.ContainsKey(a_module.Id) == false)
			{
				this.m_modules.Add(a_module.Id, a_module);
			}
            return((ATLogModule)this.m_modules[a_module.Id]);
		}

		// ------------------------------------------------------------------
		/// <summary>Returns that module with the id a_id of the collection.</summary>
		/// <param name="a_id">the id of the module to return.</param>
		/// <returns>returns the module</returns>
        // ------------------------------------------------------------------
        public ATLogModule GetModule(string a_id)
		{
			if(this.m_modules.ContainsKey(a_id) == true)
			{
				return((ATLogModule)this.m_modules[a_id]);
			}
			return(null);
		}
		// ------------------------------------------------------------------
		/// <summary>Return true if module with id a_id exists.</summary>
		/// <param name="a_id">module id.</param>
        // ------------------------------------------------------------------
        public bool ExistsModule(string a_id)
		{
			return(this.m_modules.ContainsKey(a_id));
		}

		// ------------------------------------------------------------------
		/// <summary>Returns the collection of modules.</summary>
        // ------------------------------------------------------------------
        public Hashtable GetModuleList()
		{
            return(this.m_modules);
		}

		// ------------------------------------------------------------------
        /// <summary>Writes a log data.</summary>
		/// <param name="a_logData">log data.</param>
        // ------------------------------------------------------------------
        public int WriteLog(ATLogEntryData a_logData)
		{
            // The cache is matched by module and category name.
            if (m_lastCategory.Name == a_logData.Category && m_lastModule == a_logData.Module)
            {
                // On a cache hit the category's own return value is passed through, instead of the
                // 1 that the lookup path returns.
                return (m_lastCategory.WriteLog(a_logData));
            }

            if (m_modules.ContainsKey(a_logData.Module))
            {
                // For an unknown category, the module returns an empty-named placeholder. It is
                // still cached, and the call yields -1. For example, writing "Atlas"/"Db" when Db
                // exists returns 1, and an immediate second write hits the cache.
                m_lastCategory = ((ATLogModule)m_modules[(String)a_logData.Module]).WriteLog(a_logData);
                m_lastModule = a_logData.Module;
                if (m_lastCategory.Name.Length > 0)
                {
                    return (1);
                }
                else
                {
                    return (-1);
                }
            }
            return (-1);
        }
	}
    #endregion

    #region class ATModule
    /// <summary>Represents an atlas log module.</summary>
	[Serializable]
    internal class ATLogModule
	{
        #region Variable

        private Hashtable m_Categories;
        private string m_id;
		private string m_displayName;
		private string m_description;
		#endregion
		#region Constructor / Destructor
        // ------------------------------------------------------------------
        public ATLogModule(string a_id)
		{
			// Categories are keyed by name in a synchronized wrapper, because they are added
			// during inspection and read while logging.
			this.m_Categories = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
			this.m_id = a_id;
			// Display name defaults to the id until an attribute supplies one.
			this.m_displayName = this.m_id;
            ProductMembership = ATProductCALBEREL.None;
            ServerFunctionsMembership = ATServerFunctions.None;
        }

        // ------------------------------------------------------------------
		/// <summary>Adds a new Category with the category to the module.</summary>
		/// <param name="a_category">The category.</param>
        // ------------------------------------------------------------------
        internal ATLogCategory AddCategory(ATLogCategory a_category)
        {
            // A duplicate name keeps the first category, and the stored instance is returned.
            if (this.m_Categories.ContainsKey(a_category.Name) == false)
            {
                this.m_Categories.Add(a_category.Name, a_category);
            }

            return ((ATLogCategory)this.m_Categories[a_category.Name]);
        }

        // ------------------------------------------------------------------
        /// <summary>Gets the Count of categorys.</summary>
        // ------------------------------------------------------------------
        public int CategoryCount
		{
			get 
            {
                return this.m_Categories.Count;
			}
		}

        // ------------------------------------------------------------------
        /// <summary>Write to a log.</summary>
        /// <param name="a_logData">The log data.</param>
        // ------------------------------------------------------------------
        public ATLogCategory WriteLog(ATLogEntryData a_logData)
        {
            // An unknown category returns a new empty-named placeholder instead of null.
            // ATLogModules uses the empty name to signal a miss.
            if (this.m_Categories.ContainsKey(a_logData.Category))
			{
				((ATLogCategory)this.m_Categories[a_logData.Category]).WriteLog(a_logData);

                return ((ATLogCategory)this.m_Categories[a_logData.Category]);
			}
            return (new ATLogCategory(""));
		}

		// ------------------------------------------------------------------
		/// <summary>Adds a new ATLogCategory with a_Name to the module.</summary>
		/// <param name="a_Name">The name of the new ATLogCategory.</param>
		/// <returns>a_Name the added category</returns>
        // ------------------------------------------------------------------
        internal ATLogCategory AddCategory(string a_Name)
		{ 
            return(this.AddCategory(new ATLogCategory(a_Name)));
        }

		// ------------------------------------------------------------------
		/// <summary>Returns the collection of categories.</summary>
        // ------------------------------------------------------------------
        public Hashtable GetCategoryList()
		{
			return(this.m_Categories);
		}

		// ------------------------------------------------------------------
		/// <summary>Returns true if cat exists a_name.</summary>
		/// <param name="a_name">Name of category.</param>
        // ------------------------------------------------------------------
        public bool ExistsCategory(string a_name)
		{
			return(this.m_Categories.ContainsKey(a_name));
		}
		#endregion

		#region Properties

		public string Id
		{
			get { return this.m_id; }
		}

		public string DisplayName
		{
			get { return this.m_displayName; }
            set { this.m_displayName = value; }
		}

		public string Description
		{
			get { return(this.m_description); }
            set { m_description = value; }
        }

        public ATProductCALBEREL ProductMembership { get; set; }
        
        public ATServerFunctions ServerFunctionsMembership { get; set; }

		#endregion

		#region Diagnostics

		// ------------------------------------------------------------------
		//
        // WinEvent Trace C# code fragment generator
        // 
        // ------------------------------------------------------------------
        public void TraceWinEventCategoryCode()
		{
			try
			{
                // Enumerating a synchronized Hashtable is not itself synchronised, so the whole
                // walk holds SyncRoot.
                lock (this.m_Categories.SyncRoot)
				{
					string text4Dir = "";

					text4Dir += String.Format("else if( a_event.Module == \"{0}\" )\r\n", this.m_id);
					text4Dir += "{\r\n";
					text4Dir += "    nModule = 0;\r\n" ;

					// Numbers start at 1 and follow the Hashtable key order. The first category
					// gets "if" and the rest get "else if".
					int categoryId = 1;
					foreach(string categoryName in this.m_Categories.Keys)
					{
						if(categoryId == 1)
						{
							text4Dir += string.Format("    if( a_event.Category == \"{0}\" )\r\n", categoryName);
						}
						else
						{
							text4Dir += String.Format("    else if( a_event.Category == \"{0}\" )\r\n", categoryName);
						}
						text4Dir += String.Format("        nCategory = {0};\r\n", categoryId);
						categoryId++;
					}

					text4Dir += "}";
				}
			}
			catch(System.Exception)
			{
			}
        }
		#endregion
	}
    #endregion

    #region class ATLogModuleAttribute
    // ----------------------------------------------------------------------
	/// <summary>
    /// Attribute to set the atlas log module for the assembly.
	/// </summary>
    // ----------------------------------------------------------------------
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class ATLogModuleAttribute : Attribute
	{
		String m_moduleName;
		String m_description =  "";
		String m_displayName = "";
        #region Properties
        public String ModuleName
        {
            get { return m_moduleName; }
        }

        public String Description
        {
            get { return m_description; }
            // Values set through this property are passed through ATResourceServices.GetString,
            // while DescriptionValue stores the text unchanged. Null is ignored by both.
            set { if (value != null) m_description = ATResourceServices.GetString(value, false); }
        }

        public String DescriptionValue
        {
            get { return m_description; }
            set { if (value != null) m_description = value; }
        }

        public String DisplayName
        {
            get { return m_displayName; }
            // Same pattern as Description: this setter goes through ATResourceServices.GetString,
            // while DisplayNameValue stores raw text.
            set { if (value != null) m_displayName = ATResourceServices.GetString(value, false); }
        }

        public String DisplayNameValue
        {
            get { return m_displayName; }
            set { if (value != null) m_displayName = value; }
        }

        public ATProductCALBEREL ProductMembership { get; set; }

        public ATServerFunctions ServerFunctionsMembership { get; set; }
		#endregion

		#region Constructor
		/// <summary>
		/// Description and display name start as the module name until a named argument replaces
		/// them.
		/// </summary>
		public ATLogModuleAttribute(String a_moduleName)
		{
			m_moduleName = a_moduleName;		
			m_description = a_moduleName;
			m_displayName = a_moduleName;
            ProductMembership = ATProductCALBEREL.None;
            ServerFunctionsMembership = ATServerFunctions.None;
        }
		#endregion
	}
    #endregion

    #region class ATLogModuleInfo

    // ----------------------------------------------------------------------
    /// <summary>
    /// Info about a log module
    /// </summary>
    [Serializable]
    public class ATLogModuleInfo
    {
        #region Properties

        public string Id
        {
            get { return this.m_moduleId; }
        }

        public string DisplayName
        {
            get { return this.m_moduleDisplayName; }
        }

        public string Description
        {
            get { return this.m_moduleDescription; }
        }

        #endregion

        #region Public

        override public int GetHashCode()
        {
            // Hashing uses the module id only.
            return m_moduleId.GetHashCode();
        }

        public ArrayList Categories
        {
            // Returns a new list on each call, so changes to it do not affect the stored
            // categories.
            get { return new ArrayList( m_categoryInfos.Values ); }
        }

        public void AddCategories(ArrayList a_categories)
        {
            // Categories are keyed by name; a later info with the same name replaces the earlier
            // one.
            foreach( ATLogCategoryInfo categoryInfo  in a_categories)
                m_categoryInfos[ categoryInfo.Name ] = categoryInfo;
        }

        public ATProductCALBEREL ProductMembership { get; private set; }

        public ATServerFunctions ServerFunctionsMembership { get; private set; }
        
        #endregion

        #region C'stor

        public ATLogModuleInfo(string a_moduleId, string a_moduleDisplayName, string a_moduleDescription
                             , ATProductCALBEREL productMembership, ATServerFunctions serverFunctionsMembership, ArrayList a_categoryInfos)
        {
            this.m_moduleId = a_moduleId;
            this.m_moduleDescription = a_moduleDescription;
            this.m_moduleDisplayName = a_moduleDisplayName;
            this.m_categoryInfos = new System.Collections.Generic.Dictionary<string, ATLogCategoryInfo>();
            this.AddCategories( a_categoryInfos );
            this.ProductMembership = productMembership;
            ServerFunctionsMembership = serverFunctionsMembership;
        }

        #endregion
        #region Variable
  
        private string m_moduleId;
        private string m_moduleDescription;
        private string m_moduleDisplayName;

        System.Collections.Generic.Dictionary<string, ATLogCategoryInfo> m_categoryInfos;

        #endregion
    }

    #endregion
}
