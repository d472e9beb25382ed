/*
 * Converts settings objects to and from templates held by the template manager by reflecting over
 * their properties. Each property marked with ATUserSettingsUnitAttribute becomes a template unit
 * named rootPath/nested/path that holds its value as a string, and nested settings objects are
 * walked recursively. RegisterUserSettings instantiates each settings class exported by the listed
 * assemblies with its default values and caches the resulting registry defaults per category. Save
 * writes a settings object into a new or existing template, and Query reads one back into a fresh
 * instance.
 */
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Registry;
using CALBEREL.Atlas.Template;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace CALBEREL.Atlas.Settings
{
    public class ATUserSettingsManager : IATUserSettingsManager
    {
        /// <summary>
        /// Each entry is a format string whose {0} is filled with this assembly's version, so the
        /// listed assemblies are loaded only at that same version.
        /// </summary>
        private static readonly string[] AssemblíesToRegisterUserSettings = new string[] {
            "ClientConfigSrvExport, Version={0}, Culture=neutral",
            "IMSrvExport, Version={0}, Culture=neutral",
            "TelephonySrvExport, Version={0}, Culture=neutral",
        };

        // <Category, List<ATRegistryUnitAttribute>>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static Hashtable defaultSettingsCache = Hashtable.Synchronized(new Hashtable());
        private static IATUserSettingsManager instance = new ATUserSettingsManager();
        private static IATTemplateManager templateManager = null;
        private static object templateManagerLock = new object();

        private ATUserSettingsManager()
        {
        }

        private static IATTemplateManager TemplateManager
        {
            get
            {
                // Double-checked lazy load. A null result from the loader is not cached, so the
                // lookup is tried again on the next access.
                if (templateManager == null)
                {
                    lock (templateManagerLock)
                    {
                        if (templateManager == null)
                            templateManager = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameTemplateManager) as IATTemplateManager;
                    }
                }
                return templateManager;
            }
        }
        #region UserSettings (Get)
        public List<ATRegistryUnitAttribute> GetDefaultSettings(string category)
        {
            // Returns null for a category that was never registered; otherwise returns the cached
            // list itself, so callers share it and can alter it.
            return (List<ATRegistryUnitAttribute>)defaultSettingsCache[category];
        }
        #endregion

        #region UserSettings (Query)
        public T Query<T>(ATGuid guid) where T : class, IATUserSettings
        {
            // Only the first match is converted; no match gives null.
            ArrayList resultList = TemplateManager.Query(ATTemplateQueryParam.Guid, guid.ToString());
            if (resultList.Count > 0)
            {
                return (T)ConvertToSettings<T>((ATTemplate)resultList[0]);
            }
            else
                return null;
        }
        #endregion

        #region UserSettings (Register)
        public void RegisterUserSettings()
        {
            foreach (string assemblyName in AssemblíesToRegisterUserSettings)
            {
                string assemblyIdentity = String.Format(assemblyName, Assembly.GetExecutingAssembly().GetName().Version);
                Assembly assembly = null;
                if ((assembly = Assembly.Load(assemblyIdentity)) != null)
                {
                    foreach (Type type in assembly.GetExportedTypes())
                    {
                        // A settings class must be an exported class that carries the root path
                        // attribute and implements IATUserSettings. It also needs a constructor
                        // that takes an ATGuid, which is used below.
                        if (type.IsClass && type.GetCustomAttribute<ATUserSettingsRootPathAttribute>() != null && type.GetInterface("IATUserSettings") != null)
                        {
                            // This is the same category string that ConvertFromSettings stores on
                            // templates. Types with equal names in different assemblies share one
                            // category, and only the first one found is cached.
                            string category = "Settings." + type.Name;
                            if (!defaultSettingsCache.Contains(category))
                            {
                                lock (defaultSettingsCache)
                                {
                                    // Checked again under the lock, so concurrent registrations
                                    // build each category only once.
                                    if (!defaultSettingsCache.Contains(category))
                                    {
                                        List<ATRegistryUnitAttribute> defaultSettings = new List<ATRegistryUnitAttribute>();
                                        // A fresh instance carries the class's default property
                                        // values, and those become the registry defaults.
                                        IATUserSettings settings = (IATUserSettings)Activator.CreateInstance(type, ATGuid.EmptyGuid());
                                        InitDefaultSettings(settings, null, GetRootPath(settings), ref defaultSettings);
                                        defaultSettingsCache.Add(category, defaultSettings);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static void AddTemplateUnits(object parent, string parentName, string rootPath, ATTemplate template)
        {
            List<Tuple<string, string, bool>> units = new List<Tuple<string, string, bool>>();
            GetUnits(parent, parentName, rootPath, ref units);

            units.ForEach(u =>
            {
                ATTemplateUnit templateUnit = null;
                // An existing unit keeps its read-only flag, and only its first value is replaced.
                // Units the settings no longer produce stay in the template.
                if ((templateUnit = template.Units[u.Item1]) == null)
                    // .!Hinzufügen
                    template.Units.Add(new ATTemplateUnit(u.Item1, u.Item2, u.Item3, 1));
                else
                    // .!Aktualisieren
                    templateUnit.Values[0] = u.Item2;
            });
        }
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static ATTemplate ConvertFromSettings(IATUserSettings settings, ATTemplate existingTemplate)
        {
            ATTemplate template = null;
            // Reusing the existing template keeps its identity and any units the settings do not
            // produce.
            if ((template = existingTemplate) == null)
                template = new ATTemplate(settings.Guid, new ATTemplateUnitCollection());

            template.Description = settings.Description;
            template.Category = "Settings." + settings.GetType().Name;
            template.Name = settings.Name;
            AddTemplateUnits(settings, null, GetRootPath(settings), template);

            return template;
        }
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static IATUserSettings ConvertToSettings<T>(ATTemplate template) where T : class, IATUserSettings
        {
            IATUserSettings settings = (IATUserSettings)Activator.CreateInstance(typeof(T), template.Guid);
            settings.Description = template.Description;
            settings.Name = template.Name;
            // Skips the root path and its slash. Example: root "Client/Chat" (11 characters) gives
            // 12, so unit "Client/Chat/Window/Width" becomes "Window/Width" and splits into
            // ["Window", "Width"].
            int suffixLength = GetRootPath(settings).Length + 1;

            foreach (ATTemplateUnit unit in template.Units)
            {
                int i = 0;
                object parent = settings;
                string[] path = unit.UnitName.Substring(suffixLength).Split(new char[] { '/' });
                // Walks every segment but the last to reach the object that owns the property; a
                // missing property or a null nested value makes this unit be skipped.
                for (i = 0; i < path.Length - 1; i++)
                {
                    PropertyInfo property = parent.GetType().GetProperty(path[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
                    if (property == null)
                    {
                        parent = null;
                        break;
                    }
                    else
                        parent = property.GetValue(parent);
                }

                if (parent != null)
                {
                    PropertyInfo property = parent.GetType().GetProperty(path[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
                    if (property != null)
                    {
                        // Enums are stored as their numeric value, which Enum.Parse accepts. An
                        // empty ATGuid value becomes null. Other types go through
                        // Convert.ChangeType with the current culture, as ToString in GetUnits
                        // produced them.
                        property.SetValue(parent, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, unit.Values[0]) :
                                               (property.PropertyType.Equals(typeof(ATGuid)) ? (String.IsNullOrEmpty(unit.Values[0]) ? null : ATGuid.Parse(unit.Values[0])) :
                                               Convert.ChangeType(unit.Values[0], property.PropertyType)));
                    }
                }
            }
            return settings;
        }

        private static string GetRootPath(IATUserSettings settings)
        {
            ATUserSettingsRootPathAttribute attribute = null;
            // Every settings class must carry the root path attribute; without it, registration
            // and both conversions throw.
            if ((attribute = settings.GetType().GetCustomAttribute<ATUserSettingsRootPathAttribute>()) == null)
                throw new Exception("Der Klasse \"" + settings.GetType().FullName + "\" muss ein \"ATUserSettingsRootAttribute\"-Attribut hinzugefügt werden.");
            return attribute.RootPath;
        }

        // Item1 -> RecursivePath
        // Item2 -> Value
        // Item3 -> ReadOnly-Flag
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        private static void GetUnits(object parent, string parentName, string rootPath, ref List<Tuple<string, string, bool>> units)
        {
            PropertyInfo[] pThis = parent.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
            for (int i = 0; i < pThis.Length; i++)
            {
                string name = String.IsNullOrEmpty(parentName) ? pThis[i].Name : parentName + "/" + pThis[i].Name;
                object value = null;
                // Enums are written as numbers. The cast unboxes to int, so settings enums need
                // int as their underlying type.
                if (pThis[i].PropertyType.IsEnum)
                    value = (int)pThis[i].GetValue(parent);
                else
                    value = pThis[i].GetValue(parent);

                // Verweis auf andere ATUserSettings ?
                if (value != null && IsSettingsReference(pThis[i].PropertyType))
                {
                    GetUnits(value, name, rootPath, ref units);
                }
                else
                {
                    ATUserSettingsUnitAttribute attribute = null;
                    if ((attribute = pThis[i].GetCustomAttribute<ATUserSettingsUnitAttribute>()) != null)
                    {
                        // The root path is added only at the leaf, so recursion passes names
                        // without it. Example: root "R" and property Width inside Window give
                        // "R/Window/Width".
                        name = rootPath + "/" + name;
                        // A null value is stored as an empty string.
                        units.Add(new Tuple<string, string, bool>(name, value == null ? String.Empty : value.ToString(), attribute.ReadOnly));
                    }
                }
            }
        }
        /// <summary>
        /// Is a property of type a_type a reference to nested settings, whose units are its own
        /// properties? These are the classes of the CALBEREL namespaces; an ATGuid is a unit value.
        /// </summary>
        internal static bool IsSettingsReference(Type a_type)
        {
            // Example: strings, ATGuid and value types count as unit values, while a class from a
            // CALBEREL namespace counts as nested settings.
            return !a_type.IsValueType && !a_type.Equals(typeof(String)) && !a_type.Equals(typeof(ATGuid)) && a_type.Namespace.StartsWith("CALBEREL", StringComparison.InvariantCultureIgnoreCase);
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static void InitDefaultSettings(object parent, string parentName, string rootPath, ref List<ATRegistryUnitAttribute> defaultSettings)
        {
            List<Tuple<string, string, bool>> units = new List<Tuple<string, string, bool>>();
            GetUnits(parent, parentName, rootPath, ref units);
            defaultSettings.AddRange(units.Select(u =>
            {
                // Each unit becomes a current-user registry entry whose single default is the
                // unit's value string.
                ATRegistryUnitAttribute attribute = new ATRegistryUnitAttribute(u.Item1, ATRegistryDepartments.Department.CurrentUser);
                attribute.DefaultValue = new string[] { u.Item2 };
                attribute.Department = ATRegistryDepartments.Department.CurrentUser;
                attribute.ReadOnly = u.Item3;
                return attribute;
            }));
        }
        #endregion

        #region UserSettings (Save)
        public ATGuid Save(IATUserSettings settings)
        {
            if (settings == null)
                throw new ArgumentNullException(nameof(settings));

            ATTemplate existingTemplate = null;
            // An empty Guid skips the lookup, so such settings are always created as a new
            // template.
            if (!settings.Guid.IsEmptyGuid)
            {
                ArrayList resultList = TemplateManager.Query(ATTemplateQueryParam.Guid, settings.Guid.ToString());
                if (resultList.Count > 0)
                    existingTemplate = (ATTemplate)resultList[0];
            }

            ATTemplate template = ConvertFromSettings(settings, existingTemplate);
            // A new template goes into the settings' container when one is set and is otherwise
            // created without one; an existing template is saved by the same rule below.
            if (existingTemplate == null)
            {
                if (!settings.GuidTemplateContainer.IsEmptyGuid)
                {
                    // System Setting
                    return TemplateManager.TemplateCreate(template, settings.GuidTemplateContainer);
                }
                // User Setting
                return TemplateManager.TemplateCreate(template);
            }

            // Save
            if (!settings.GuidTemplateContainer.IsEmptyGuid)
            {
                return TemplateManager.TemplateSave(template, settings.GuidTemplateContainer);
            }
            return TemplateManager.TemplateSave(template);
        }
        #endregion

        #region Singleton
        public static IATUserSettingsManager Instance
        {
            get { return instance; }
        }
        #endregion
    }
}
