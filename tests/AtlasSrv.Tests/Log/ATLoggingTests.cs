/*
 * Tests loggers and the log manager against handlers configured in atlas.xml: event-log output
 * through Mono's local event log, file output through the file handler, and an external file
 * logger. The assembly attributes declare module Demo with category Trace, plus a Trace category
 * under module Other, and the manager lists and routes entries by these. StartManager restarts the
 * host, switches the manager on and reloads it, and Dispose switches it off again after each test.
 * File checks go through LogTestFiles, which waits for the background writer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;

using CALBEREL.Atlas.Log;
using Xunit;

[assembly: ATLogModule("Demo")]
[assembly: ATLogCategory("Trace")]
[assembly: ATLogCategory("Trace", LogModule = "Other")]

namespace CALBEREL.Atlas.Tests.Log
{
	/// <summary>
	/// Loggers writing through the handler of atlas.xml, and the log manager's modules and
	/// categories.
	/// </summary>
	public class ATLoggingTests : IDisposable
	{
		public void Dispose()
		{
			// xUnit disposes the test class after every test, so the manager is inactive between
			// tests.
			ATLogManager.Active = false;
		}

		private static string FileHandlerConfig(string a_folder)
		{
			// Configures the default handler as a file handler at debug level; the Verzeichnis
			// value is the folder that is later read back as Param_Logpath.
			return "<LogEventHandlerDefault enabled=\"true\" level=\"debug\" eventhandler=\"ATLogEventHandlerFile\">"
				+ "<parameter name=\"Verzeichnis\" value=\"" + a_folder + "\"/><parameter name=\"LogDatei\" value=\"demo\"/></LogEventHandlerDefault>";
		}

		private static ATLogManager StartManager()
		{
			TestHost.Start();
			ATLogManager.Enabled = true;
			ATLogManager.Active = true;
			ATLogManager l_manager = ATLogManager.Instance;
			// Reloads after activation so that the manager's handlers match the configuration that
			// was just started.
			l_manager.Reload();
			return l_manager;
		}

		[Fact]
		public void LoggersWriteThroughTheirCategoryHandler()
		{
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + LogTestFiles.NewFolder());
			try
			{
				StartManager();

				ATLoggingEx l_log = new ATLoggingEx("Demo", "Trace");
				// DEBUGHIGH lies below the configured level, so this text must not reach the log.
				l_log.LOG_DEBUGHIGH("Prog.cs:9", "Below the level");
				// The format arguments are filled in: "Hello {0}" with 42 gives "Hello 42".
				l_log.LOG_ERROR(ATLogEventType.ERROR, "Prog.cs:10", "Hello {0}", 42);
				// With a third argument given, the test expects the text "ids_DemoText 7" in an
				// entry of category Trace.
				new ATLogging("Demo", "Trace", "AtlasSrv").LOG_ERROR("Prog.cs:11", "ids_DemoText", 7);
				// Fail writes its message with its source just as the error calls do.
				new ATLogging("Demo", "Trace").Fail("Prog.cs:12", "Check failed");

				string[] l_messages = new EventLog("Application").Entries.Cast<EventLogEntry>().Select(a_entry => a_entry.Message).ToArray();
				Assert.Contains(l_messages, a_message => a_message.Contains("Hello 42") && a_message.Contains("Module: Demo") && a_message.Contains("Source: Prog.cs:10"));
				Assert.Contains(l_messages, a_message => a_message.Contains("ids_DemoText 7") && a_message.Contains("Category: Trace"));
				Assert.Contains(l_messages, a_message => a_message.Contains("Check failed") && a_message.Contains("Source: Prog.cs:12"));
				Assert.DoesNotContain(l_messages, a_message => a_message.Contains("Below the level"));
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
			}
		}

		[Fact]
		public void ConfigNodeKeepsItsOwnParameters()
		{
			string l_folder = LogTestFiles.NewFolder();
			// A second handler node, disabled and pointing at another folder, must not change the
			// default handler's parameters.
			TestHost.Start(FileHandlerConfig(l_folder)
				+ "<LogEventHandlerDebug enabled=\"false\" eventhandler=\"ATLogEventHandlerFile\"><parameter name=\"Verzeichnis\" value=\"" + LogTestFiles.NewFolder() + "\"/></LogEventHandlerDebug>");

			ATLogEventHandler l_handler = ATLogManager.GetDefaultLogHandler();

			Assert.IsType<ATLogEventHandlerFile>(l_handler);
			Assert.Equal(l_folder, l_handler.GetParameter(ATLogEventHandlerFile.Param_Logpath));
		}

		[Fact]
		public void FileHandlerFollowsChangedParameters()
		{
			string l_folder = LogTestFiles.NewFolder();
			string l_newFolder = LogTestFiles.NewFolder();
			// The handler is used without the host, with its parameters set directly.
			ATLogEventHandlerFile l_handler = new ATLogEventHandlerFile();
			l_handler.SetParameterValue(ATLogEventHandlerFile.Param_Logpath, l_folder);
			l_handler.SetParameterValue(ATLogEventHandlerFile.Param_Logfile, "first");
			l_handler.WriteLog(new ATLogEntryData(ATLogLevel.Error, "Trace", "Before the change"));
			Assert.Contains("Before the change", LogTestFiles.WaitFor(l_folder, "first-*.log", "Before the change"));

			// ValidateParameter with both keys applies the new folder and file name, so the next
			// write must land in the new location.
			l_handler.ValidateParameter(new Hashtable { { ATLogEventHandlerFile.Param_Logpath, l_newFolder }, { ATLogEventHandlerFile.Param_Logfile, "second" } });
			l_handler.WriteLog(new ATLogEntryData(ATLogLevel.Error, "Trace", "After the change"));

			Assert.Contains("After the change", LogTestFiles.WaitFor(l_newFolder, "second-*.log", "After the change"));
		}

		[Fact]
		public void ExternalLoggerWritesFailedAssertsOnly()
		{
			string l_folder = LogTestFiles.NewFolder();
			ATLoggingExternal l_external = new ATLoggingExternal(l_folder, "external");
			// At Warning level a failed assert is still written, while a passing one writes
			// nothing.
			l_external.SetLogLevel(ATLogLevel.Warning);
			IATLogging l_log = l_external;

			l_log.Assert(true, "Prog.cs:20", "Check passed");
			l_log.Assert(false, "Prog.cs:21", "Check failed");

			string l_text = LogTestFiles.WaitFor(l_folder, "external-*.log", "Check failed");
			Assert.Contains("Prog.cs:21 Check failed", l_text);
			Assert.DoesNotContain("Check passed", l_text);
		}

		[Fact]
		public void ManagerShowsModulesAndCategoriesOfLoadedAssemblies()
		{
			ATLogManager l_manager = StartManager();

			// Demo comes from this assembly's attributes and has exactly one category.
			ATLogModuleInfo l_module = l_manager.GetLogInformation().Cast<ATLogModuleInfo>().Single(a_module => a_module.Id == "Demo");
			ATLogCategoryInfo l_category = l_module.Categories.Cast<ATLogCategoryInfo>().Single();

			Assert.Equal("Trace", l_category.Name);
			// The handler key is the module and the category joined by a slash.
			Assert.Equal("Demo/Trace", l_category.GetLogHandlerInfo().Key);
			// With no directory record, the category uses the event-log handler.
			Assert.Equal(typeof(ATLogEventHandlerWinEvent).FullName, l_category.GetLogHandlerInfo().ClassName);
			// The category declared for module Other is found by its module and category names.
			Assert.NotNull(l_manager.GetLogCategory("Other", "Trace"));
		}

		[Fact]
		public void ReloadTakesHandlerRecordFromDirectory()
		{
			ATLogManager l_manager = StartManager();
			Hashtable l_parameters = new Hashtable { { "EventSource", "Demo Records" }, { "LogName", "Application" } };
			// A directory record for Demo/Trace with level DebugHigh and its own EventSource.
			ATLogHandlerData l_record = new ATLogHandlerData("Demo/Trace", "ATLogEventHandlerWinEvent", "Demo trace", l_parameters);
			l_record.LogLevel = (int)ATLogLevel.DebugHigh;
			l_record.PreUpdate();
			// The record is inserted under the log handler parent with a unique cn so that
			// repeated runs do not clash.
			l_record.Insert("cn=DemoTrace" + Guid.NewGuid().ToString("N"), ATLogServices.LogHandlerParentGUID);
			try
			{
				// Reloading only this module and category picks up the record.
				l_manager.Reload("Demo", "Trace");

				ATLogHandlerInfo l_handler = l_manager.GetLogInformation().Cast<ATLogModuleInfo>().Single(a_module => a_module.Id == "Demo")
					.Categories.Cast<ATLogCategoryInfo>().Single().GetLogHandlerInfo();
				Assert.Equal((int)ATLogLevel.DebugHigh, l_handler.LogLevel);
				Assert.Equal("Demo Records", l_handler.GetParameter("EventSource"));
			}
			finally
			{
				// Deleting the record, clearing the handler lookup and reloading returns later
				// tests to the default handler.
				l_record.Delete();
				ATLogEventHandlerFactory.ClearHandlerGUIDLookup();
				l_manager.Reload();
			}
		}

		[Fact]
		public void ManagerRoutesEntriesByModuleAndCategory()
		{
			ATLogManager l_manager = StartManager();

			// WriteToLog returns 1 when both the module and the category are known, and -1 when
			// either one is unknown.
			Assert.Equal(1, l_manager.WriteToLog(new ATLogEntryData(ATLogLevel.Error, "Trace", "known") { Module = "Demo" }));
			Assert.Equal(-1, l_manager.WriteToLog(new ATLogEntryData(ATLogLevel.Error, "Trace", "unknown module") { Module = "Nowhere" }));
			Assert.Equal(-1, l_manager.WriteToLog(new ATLogEntryData(ATLogLevel.Error, "Unknown", "unknown category") { Module = "Demo" }));
		}
	}
}
