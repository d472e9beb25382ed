// Stand-in of the Atlas server's start: it registers the stand-in loader with the library,
// as the server does before it starts the library's services.
using System;

using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Registers the stand-in server with AtlasSrv.
	/// </summary>
	public static class AtlasHostServer
	{
		/// <summary>
		/// The class factory of the running stand-in.
		/// </summary>
		public static AtlasHostClassFactory ClassFactory { get; private set; }

		/// <summary>
		/// The loader manager of the running stand-in.
		/// </summary>
		public static AtlasHostLoaderManager LoaderManager { get; private set; }

		/// <summary>
		/// Registers a new stand-in server reading a_configFilePath as its atlas.xml.
		/// </summary>
		public static void Start(string a_configFilePath)
		{
			ClassFactory = new AtlasHostClassFactory();
			LoaderManager = new AtlasHostLoaderManager();
			ATLoaderServices.Init(ClassFactory, LoaderManager, a_configFilePath);
			Unity.UnityContainerExtensions.RegisterInstance<Connection.IConnectedClientsService>(ATObjectFactory.Instance.ServerObjects, AtlasHostConnectedClients.Instance);
			LoaderManager.ServerState = ATServerState.Started;
		}
	}
}
