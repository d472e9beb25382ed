using System;

namespace CALBEREL.Atlas.Loader
{
	/// <summary>
	/// Standardinterface für den Zugriff auf den LoaderManager eines Servers
	/// </summary>
	public enum ATServerState
	{
		/// <summary>
		/// Zero, so an uninitialised value reads as Unknown.
		/// </summary>
		Unknown = 0,
		Stopped,
		Starting,
		Started,
		Stopping
	}

	/// <summary>
	/// Controls the server as a whole.
	/// </summary>
	public interface IATLoaderManager
	{
		/// <summary>
		/// Shuts the whole server down.
		/// </summary>
		void ShutDownServer();

		/// <summary>
		/// Restarts after a_delay; a_bRestartProcess selects a restart of the process itself.
		/// </summary>
		void RestartServer( bool a_bRestartProcess, TimeSpan a_delay );

		/// <summary>
		/// Current server state.
		/// </summary>
		ATServerState ServerState { get; }

		//7.6: get set info text for client startup screen
		void SetStartupInfo(string a_text, int a_meter = 0);
	}
}
