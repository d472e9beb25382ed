using System;

namespace CALBEREL.Atlas.Loader
{
	/// <summary>
	/// Access to the server that loads this library: the objects of its modules, its state
	/// and the path of its configuration file atlas.xml. The server registers itself with Init
	/// before it starts the library's services.
	/// </summary>
	public static class ATLoaderServices
	{
		/// <summary>
		/// Module id of the Atlas server core.
		/// </summary>
		public const string ModuleIdAtlas = "Atlas";

		/// <summary>
		/// Object name of the user manager.
		/// </summary>
		public const string ObjectNameUserManager = "UserManager";

		/// <summary>
		/// Object name of the template manager.
		/// </summary>
		public const string ObjectNameTemplateManager = "TemplateManager";

		/// <summary>
		/// Object name of the role manager and role-holder service.
		/// </summary>
		public const string ObjectNameRoleManager = "RoleManager";

		/// <summary>
		/// Object name of the network authentication.
		/// </summary>
		public const string ObjectNameNetAuthentication = "NetAuthentication";

		/// <summary>
		/// Object name of the health manager.
		/// </summary>
		public const string ObjectNameHealthManager = "HealthManager";

		/// <summary>
		/// Object name of the licence server.
		/// </summary>
		public const string ObjectNameLicenseServer2 = "LicenseServer2";

		/// <summary>
		/// Version of the log database that this library expects.
		/// </summary>
		public const int LogDBVersion = 1;

		private static IATLoaderClassFactory m_classFactory;
		private static IATLoaderManager m_loaderManager;

		/// <summary>
		/// Path of the server's configuration file atlas.xml.
		/// </summary>
		public static string ConfigFilePath { get; private set; }

		/// <summary>
		/// Registers the loading server: its class factory, its loader manager and its atlas.xml.
		/// </summary>
		public static void Init(IATLoaderClassFactory a_classFactory, IATLoaderManager a_loaderManager, string a_configFilePath)
		{
			m_classFactory = a_classFactory;
			m_loaderManager = a_loaderManager;
			ConfigFilePath = a_configFilePath;
		}

		/// <summary>
		/// Returns the object a_objectName of module a_moduleId, or null where no server is registered.
		/// </summary>
		public static object GetObject(string a_moduleId, string a_objectName)
		{
			return m_classFactory == null ? null : m_classFactory.GetObject(a_moduleId, a_objectName);
		}

		/// <summary>
		/// State of the server; Unknown where no server is registered.
		/// </summary>
		public static ATServerState ServerState
		{
			get { return m_loaderManager == null ? ATServerState.Unknown : m_loaderManager.ServerState; }
		}
	}
}
