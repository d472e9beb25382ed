using System;
using System.IO;

namespace CALBEREL.Atlas.Runtime
{
	/// <summary>
	/// Date of the running build, as licences of a version are dated against it.
	/// </summary>
	public static class ATVersionDateResolver
	{
		/// <summary>
		/// Write time of the AtlasSrv assembly file, that is, when it was built; DateTime.MinValue
		/// when the assembly was not loaded from a file.
		/// </summary>
		public static DateTime GetCurrentBuildDate()
		{
			string l_location = typeof(ATVersionDateResolver).Assembly.Location;
			if (string.IsNullOrEmpty(l_location))
			{
				return DateTime.MinValue;
			}
			return File.GetLastWriteTime(l_location);
		}
	}
}
