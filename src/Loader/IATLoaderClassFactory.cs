using System.Collections;

namespace CALBEREL.Atlas.Loader
{
	/// <summary>
	/// possible states of a module 
	/// </summary>
	public enum ATModuleState
	{
		///
		Stopped,
		///
		Starting,
		///
		Started,
		///
		Stopping,
		///
		StoppingError,
		///
		StoppedError,
		///
		Unloaded,
		///
		Unknown

	}

	/// <summary>
	/// Looks up modules and the objects they provide, on this server and others.
	/// </summary>
	public interface IATLoaderClassFactory
	{//10.2: #DisableDirectRemoting
		/// <summary>
		/// Returns an object provided by a module, by module id and object name.
		/// </summary>
		object GetObject(string a_moduleId,string a_objectName);
		
		//ModuleId kann über ModuleInfo abgerufen werden
		bool IsModuleAvailable(string a_moduleID);
		/// <summary>
		/// With a_searchOnOtherServers set, other servers are checked as well.
		/// </summary>
		bool IsModuleAvailable(string a_moduleID,bool a_searchOnOtherServers);
		
		/// Key: ModuleId, Value: ModuleInfo
		/// 10.2: #DisableDirectRemoting
		Hashtable GetInstalledModules();
		/// <summary>
		/// State of a module, by module id.
		/// </summary>
		ATModuleState GetModuleState(string a_moduleID);
		/// <summary>
		/// Untyped list of application domains of the server.
		/// </summary>
		ArrayList GetAppDomains();
		//Alle weiteren Servernamen werden inzwischen über den ATServerMonitor verwaltet
		string HttpChannelHost { get; }
		/// <summary>
		/// Port of the HTTP channel, belonging with HttpChannelHost.
		/// </summary>
		int HttpChannelPort { get; }

		/// <summary>
		/// Version string of the server.
		/// </summary>
		string GetServerVersion ();
	}
}
