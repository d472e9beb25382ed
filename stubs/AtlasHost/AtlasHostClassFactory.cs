// Stand-in of the Atlas server's loader class factory: it serves the objects of the server's
// other modules (user manager, template manager, role manager, network authentication, health
// manager, licence server) as plain stand-ins. Members that no job calls throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;

using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Serves the stand-in objects of the server's modules by object name.
	/// </summary>
	public class AtlasHostClassFactory : IATLoaderClassFactory
	{
		private readonly Dictionary<string, object> m_objects = new Dictionary<string, object>();

		/// <summary>
		/// Creates the stand-ins of the server's modules.
		/// </summary>
		public AtlasHostClassFactory()
		{
			m_objects[ATLoaderServices.ObjectNameUserManager] = new AtlasHostUserManager().Interface;
			m_objects[ATLoaderServices.ObjectNameNetAuthentication] = new AtlasHostNetAuthentication();
			m_objects[ATLoaderServices.ObjectNameHealthManager] = new AtlasHostHealthManager();
			m_objects[ATLoaderServices.ObjectNameLicenseServer2] = new AtlasHostLicenseServer();
			m_objects[ATLoaderServices.ObjectNameRoleManager] = new AtlasHostRoleManager();
			m_objects[ATLoaderServices.ObjectNameTemplateManager] = new AtlasHostTemplateManager().Interface;
		}

		/// <summary>
		/// The stand-in served as a_objectName.
		/// </summary>
		public object this[string a_objectName]
		{
			get { return m_objects.TryGetValue(a_objectName, out object l_object) ? l_object : null; }
			set { m_objects[a_objectName] = value; }
		}

		/// <summary>
		/// The stand-in a_objectName of the Atlas module; null for other modules.
		/// </summary>
		public object GetObject(string a_moduleId, string a_objectName)
		{
			return a_moduleId == ATLoaderServices.ModuleIdAtlas ? this[a_objectName] : null;
		}

		public bool IsModuleAvailable(string a_moduleID)
		{
			throw new NotSupportedException();
		}

		public bool IsModuleAvailable(string a_moduleID, bool a_searchOnOtherServers)
		{
			throw new NotSupportedException();
		}

		public Hashtable GetInstalledModules()
		{
			throw new NotSupportedException();
		}

		public ATModuleState GetModuleState(string a_moduleID)
		{
			throw new NotSupportedException();
		}

		public ArrayList GetAppDomains()
		{
			throw new NotSupportedException();
		}

		public string HttpChannelHost
		{
			get { throw new NotSupportedException(); }
		}

		public int HttpChannelPort
		{
			get { throw new NotSupportedException(); }
		}

		public string GetServerVersion()
		{
			throw new NotSupportedException();
		}
	}
}
