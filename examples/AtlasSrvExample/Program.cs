/*
 * Sets up a minimal Atlas environment in a temp folder and reports on it. It writes atlas.xml
 * there and passes its path to AtlasHostServer.Start, which is called before any other Atlas call.
 * It then turns on logging and prints the state of the security, authentication, data and
 * directory services. Next it initialises four event distributors, registers performance counters
 * and user settings, calls a local WCF console service through a channel and asks for a temporary
 * licence. Each step prints one console line.
 */
using System;
using System.IO;
using System.ServiceModel;

using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Events;
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.License;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Performance;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Settings;
using CALBEREL.Atlas.Visualization.Wcf;
using CALBEREL.Atlas.Visualization.Wcf.Contracts;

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
			// CreateDirectory does nothing when the folder already exists, so the program can be
			// rerun.
			string l_folder = Path.Combine(Path.GetTempPath(), "AtlasSrvExample");
			System.IO.Directory.CreateDirectory(l_folder);
			string l_configFile = Path.Combine(l_folder, "atlas.xml");
			// WriteAllText replaces any earlier file. The log handler's first parameter gets
			// l_folder, so log output goes to the same folder as atlas.xml.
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
			Console.WriteLine("Authentication methods: " + ATAuthenticationServices.AuthentificationMethods.Count);
			Console.WriteLine("Main database type: " + ATDataServices.GetDatabaseType("Main"));
			Console.WriteLine("Directory: configuration root " + ATDirectoryServices.GetDN(ATDirectoryServices.ConfigurationRootGuid));

			ATEventDistributorJournal.Instance.Init();
			ATEventDistributorPresence.Instance.Init();
			ATEventDistributorTelephony.Instance.Init();
			ATEventDistributorVoicemail.Instance.Init();
			Console.WriteLine("Event distributors: journal, presence, telephony, voicemail");

			// The using block disposes the counter system once registration ends, including when
			// RegisterCounters throws.
			using (PerformanceCounterSystem l_counters = PerformanceCounterSystem.CreateCounterSystem())
			{
				l_counters.RegisterCounters<ExamplePerformanceCounters>();
				Console.WriteLine("Performance counters: registered");
			}

			ATUserSettingsManager.Instance.RegisterUserSettings();
			Console.WriteLine("User settings: registered");

			// Host and client share this loopback address. The empty relative address puts the
			// endpoint at the base address.
			Uri l_consoleAddress = new Uri("http://127.0.0.1:18322/AtlasConsole");
			ServiceHost l_consoleHost = new ServiceHost(typeof(ATVisualResourceExplorerServerWcf), l_consoleAddress);
			l_consoleHost.AddServiceEndpoint(typeof(IATVisualResourceExplorerServerContract), new BasicHttpBinding(), "").EndpointBehaviors.Add(new ATCheckClientAddressEndpointBehavior());
			l_consoleHost.Open();
			ChannelFactory<IATVisualResourceExplorerServerContract> l_console = new ChannelFactory<IATVisualResourceExplorerServerContract>(new BasicHttpBinding(), new EndpointAddress(l_consoleAddress));
			// The channel calls the host opened above over HTTP, so the host must be open before
			// this call.
			Console.WriteLine("Console service: server start complete = " + l_console.CreateChannel().IsServerStartComplete());
			// Closing the factory also closes the channel it created. The host is closed after the
			// factory.
			l_console.Close();
			l_consoleHost.Close();

			ATSingleLicenseClient l_license = ATLicenseServices.CreateSingleLicenseClientTemp(new ATLicenseRequest { ProductCode = ATLicenseServices.XServerProductCode, Edition = 1, Version = ATLicenseServices.CurrentProductLicenseVersion, UsedBy = "example" });
			Console.WriteLine("Licence for product " + ATLicenseServices.XServerProductCode + ": " + l_license.LicenseState);
			// Main returns 0 only when it reaches this line; a failure ends it with an exception
			// instead.
			return 0;
		}
	}
}
