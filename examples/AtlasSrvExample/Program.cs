using System;
using System.IO;

using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Example
{
	/// <summary>
	/// Does the server's part: writes atlas.xml, registers the stand-in server with the library
	/// and starts the library's services as the server would.
	/// </summary>
	public static class Program
	{
		public static int Main()
		{
			string l_folder = Path.Combine(Path.GetTempPath(), "AtlasSrvExample");
			System.IO.Directory.CreateDirectory(l_folder);
			string l_configFile = Path.Combine(l_folder, "atlas.xml");
			File.WriteAllText(l_configFile,
				"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
				"<configuration>\n" +
				"  <Databases><Main type=\"MSSQL\" connection=\"Server=localhost;Database=Atlas;Integrated Security=true\" organisationDN=\"o=Organisation\" configurationDN=\"cn=Configuration\"/></Databases>\n" +
				"  <LogEventHandlerDefault enabled=\"true\" level=\"debug\" eventhandler=\"ATLogEventHandlerFile\">\n" +
				"    <parameter name=\"Verzeichnis\" value=\"" + l_folder + "\"/>\n" +
				"    <parameter name=\"LogDatei\" value=\"example\"/>\n" +
				"  </LogEventHandlerDefault>\n" +
				"</configuration>\n");
			Console.WriteLine("atlas.xml: " + l_configFile);

			AtlasHostServer.Start(l_configFile);
			Console.WriteLine("Stand-in server registered");

			ATLogManager.Active = true;
			Console.WriteLine("Log manager: " + (ATLogManager.Instance != null ? "running" : "not running"));

			Console.WriteLine("Security manager: " + (ATSecurityManager.Instance != null ? "running" : "not running"));
			return 0;
		}
	}
}
