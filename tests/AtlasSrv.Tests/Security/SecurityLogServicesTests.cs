using System;
using System.IO;

using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Tests.Log;
using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	public class SecurityLogServicesTests
	{
		[Fact]
		public void SecurityLogReachesTheConfiguredHandler()
		{
			string l_folder = LogTestFiles.NewFolder();
			TestHost.Start("<LogEventHandlerDefault enabled=\"true\" level=\"debug\" eventhandler=\"ATLogEventHandlerFile\">"
				+ "<parameter name=\"Verzeichnis\" value=\"" + l_folder + "\"/><parameter name=\"LogDatei\" value=\"security\"/></LogEventHandlerDefault>");
			ATLogManager.Enabled = true;
			ATLogManager.Active = false;

			string l_text = "ids_SecurityTest " + Guid.NewGuid().ToString("N");
			SecurityLogServices.LOG_ERROR("Sec.cs:1", l_text);
			SecurityLogServices.LOG_WARNING("Sec.cs:2", l_text, 2);

			// The handler writes the module "Atlas" to the file "System" in the Log folder of the program.
			string l_moduleFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
			System.IO.Directory.CreateDirectory(l_moduleFolder);
			string l_log = LogTestFiles.WaitFor(l_moduleFolder, "System-*.log", "Sec.cs:2 " + l_text + " 2");
			Assert.Contains("Sec.cs:1 " + l_text, l_log);
			Assert.Contains("Sec.cs:2 " + l_text + " 2", l_log);
		}
	}
}
