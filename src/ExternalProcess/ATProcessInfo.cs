using System;
using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.ExternalProcess
{
	/// <summary>
	/// Facts about the process this library runs in.
	/// </summary>
	public static class ATProcessInfo
	{
		/// <summary>
		/// The name of the current process, as the operating system reports it.
		/// </summary>
		public static string ProcessName
		{
			get
			{
				using (System.Diagnostics.Process l_process = System.Diagnostics.Process.GetCurrentProcess())
				{
					return l_process.ProcessName;
				}
			}
		}

		/// <summary>
		/// True when no Atlas server has registered itself with the loader services in this
		/// process, so the library serves a client or an external process.
		/// </summary>
		public static bool IsClientProcess
		{
			get { return ATLoaderServices.ServerState == ATServerState.Unknown; }
		}
	}
}
