// Stand-in of the Atlas server's loader manager: it only reports the server state.
using System;

using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Reports the state of the stand-in server.
	/// </summary>
	public class AtlasHostLoaderManager : IATLoaderManager
	{
		/// <summary>
		/// The server state, set by the host as it starts.
		/// </summary>
		public ATServerState ServerState { get; set; }

		public void ShutDownServer()
		{
			throw new NotSupportedException();
		}

		public void RestartServer(bool a_bRestartProcess, TimeSpan a_delay)
		{
			throw new NotSupportedException();
		}

		public void SetStartupInfo(string a_text, int a_meter = 0)
		{
			throw new NotSupportedException();
		}
	}
}
