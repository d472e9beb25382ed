using System;
using System.IO;

using CALBEREL.Atlas.Host;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CALBEREL.Atlas.Tests
{
	/// <summary>
	/// Writes an atlas.xml into a new folder and registers the stand-in server with it.
	/// </summary>
	public static class TestHost
	{
		/// <summary>
		/// Starts the stand-in server on an atlas.xml whose configuration element holds
		/// a_configuration (the Databases element is added where a_configuration has none).
		/// Returns the folder of the atlas.xml.
		/// </summary>
		public static string Start(string a_configuration = "")
		{
			string l_folder = Path.Combine(Path.GetTempPath(), "atlas-test-" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(l_folder);
			if (!a_configuration.Contains("<Databases>"))
				a_configuration = "<Databases><Main type=\"MSSQL\" connection=\"Server=localhost;Database=Atlas\" organisationDN=\"o=Organisation\" configurationDN=\"cn=Configuration\"/></Databases>" + a_configuration;
			string l_path = Path.Combine(l_folder, "atlas.xml");
			File.WriteAllText(l_path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration>" + a_configuration + "</configuration>");
			AtlasHostServer.Start(l_path);
			return l_folder;
		}
	}
}
