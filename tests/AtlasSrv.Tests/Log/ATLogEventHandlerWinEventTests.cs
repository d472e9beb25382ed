/*
 * Checks that the event-log handler writes error entries to a local event log and splits long
 * messages, and that, when configured for OpenTelemetry, it posts entries over HTTP to a
 * collector. The first test points Mono's event log at a fresh folder through MONO_EVENTLOG_TYPE.
 * The second runs a small HttpListener collector on a free loopback port. Each test restarts the
 * host and reruns the handler's type initializer so the handler takes up the new configuration,
 * and each restores the environment or the host afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using CALBEREL.Atlas.Log;
using Microsoft.Win32;
using Xunit;

namespace CALBEREL.Atlas.Tests.Log
{
	/// <summary>
	/// The event-log handler writing into Mono's local event log, and its OpenTelemetry export.
	/// </summary>
	public class ATLogEventHandlerWinEventTests
	{
		/// <summary>
		/// Reads the handler's settings from the current atlas.xml again.
		/// </summary>
		private static void ReloadHandlerSettings()
		{
			// Rerunning the type initializer resets the handler's static state; without it the
			// settings stay as they were when the type first loaded.
			typeof(ATLogEventHandlerWinEvent).TypeInitializer.Invoke(null, null);
		}

		private static ATLogEntryData Entry(string a_module, string a_message, string a_source)
		{
			// Each entry is an Error in category Trace, with the module set after construction.
			return new ATLogEntryData(ATLogLevel.Error, "Trace", a_message, a_source) { Module = a_module };
		}

		[Fact]
		public void ErrorLandsInEventLogAndLongTextIsSplit()
		{
			// local: followed by a folder makes Mono keep the event log as files in that folder,
			// which is new for each test.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + LogTestFiles.NewFolder());
			try
			{
				TestHost.Start();
				ReloadHandlerSettings();
				ATLogEventHandlerWinEvent l_handler = new ATLogEventHandlerWinEvent();
				// Binds the handler to module Demo and category Trace; the module then appears in
				// the entry's source after the default source.
				l_handler.InitParameter("Demo", "Trace");

				Assert.Equal(1, l_handler.WriteLog(Entry("Demo", "Disk full", "Prog.cs:30")));
				// 30001 characters are written as two entries, part 1 of 2 holding 30000 of them
				// and part 2 of 2 the rest, yet WriteLog still returns 1.
				Assert.Equal(1, l_handler.WriteLog(Entry("Demo", new string('x', 30001), "Prog.cs:31")));

				EventLogEntry[] l_entries = new EventLog("Application").Entries.Cast<EventLogEntry>().ToArray();
				EventLogEntry l_entry = l_entries.Single(a_entry => a_entry.Message.Contains("Disk full"));
				Assert.Equal(EventLogEntryType.Error, l_entry.EntryType);
				Assert.Equal(ATLogEventHandlerWinEvent.DefaultWinEventSource + " / Demo", l_entry.Source);
				foreach (string l_line in new[] { "Module: Demo", "Category: Trace", "Source: Prog.cs:30", "LogLevel: " + ATLogLevel.Error, "EventType: " + ATLogEventType.Error })
					Assert.Contains(l_line, l_entry.Message);
				Assert.Single(l_entries, a_entry => a_entry.Message.Contains("Message part 1 of 2") && a_entry.Message.Contains(new string('x', 30000)));
				Assert.Single(l_entries, a_entry => a_entry.Message.Contains("Message part 2 of 2"));
			}
			finally
			{
				// Clearing the variable keeps later tests out of this folder.
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
			}
		}

		[Fact]
		public void EntryIsExportedOverOtlpHttp()
		{
			int l_port;
			// Binding to port 0 lets the system pick a free port, which is released again so the
			// HttpListener can use it.
			TcpListener l_probe = new TcpListener(IPAddress.Loopback, 0);
			l_probe.Start();
			l_port = ((IPEndPoint)l_probe.LocalEndpoint).Port;
			l_probe.Stop();

			HttpListener l_collector = new HttpListener();
			l_collector.Prefixes.Add("http://127.0.0.1:" + l_port + "/");
			l_collector.Start();
			ConcurrentQueue<string> l_posts = new ConcurrentQueue<string>();
			// The collector records the path and body of each post and answers 200; GetContext
			// throws once the listener stops, which ends the loop.
			Task.Run(() =>
			{
				while (l_collector.IsListening)
				{
					HttpListenerContext l_context;
					try
					{
						l_context = l_collector.GetContext();
					}
					catch (Exception)
					{
						return;
					}
					using (MemoryStream l_body = new MemoryStream())
					{
						l_context.Request.InputStream.CopyTo(l_body);
						l_posts.Enqueue(l_context.Request.Url.AbsolutePath + " " + Encoding.UTF8.GetString(l_body.ToArray()));
					}
					l_context.Response.StatusCode = 200;
					l_context.Response.Close();
				}
			});

			try
			{
				// The installer writes the product version into the registry.
				using (RegistryKey l_key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CALBEREL\XPhoneServer"))
					l_key.SetValue("ProductVersionLogged", "7.1.2");
				// Event-log output is turned off and OpenTelemetry output on, with the collector's
				// /v1/logs path as the endpoint.
				TestHost.Start("<Logging logToEventLog=\"false\" logToOpenTelemetry=\"true\" openTelemetryLogCollectorEndpoint=\"http://127.0.0.1:" + l_port + "/v1/logs\"/>");
				ReloadHandlerSettings();
				// Mono may have set up the exporter when the handler was first compiled: it reads
				// the registry again, as at the start of a server.
				typeof(ATLogEventHandlerWinEvent).Assembly.GetType("CALBEREL.Atlas.Log.OpenTelemetryLogHandler").TypeInitializer.Invoke(null, null);
				string l_module = "OtelDemo" + Guid.NewGuid().ToString("N");

				// WriteLog returns at once while the export runs in the background, so the loop
				// below polls for up to 100 × 100 ms, ten seconds.
				Assert.Equal(1, new ATLogEventHandlerWinEvent().WriteLog(Entry(l_module, "Exported entry", "Prog.cs:40")));

				string l_post = null;
				for (int i = 0; i < 100 && l_post == null; i++)
				{
					Thread.Sleep(100);
					l_post = l_posts.FirstOrDefault(a_post => a_post.Contains("Exported entry"));
				}
				Assert.NotNull(l_post);
				// The post must carry the source, the unique module name and the version from the
				// registry.
				Assert.StartsWith("/v1/logs ", l_post);
				Assert.Contains("Source: Prog.cs:40", l_post);
				Assert.Contains(l_module, l_post);
				Assert.Contains("7.1.2", l_post);
			}
			finally
			{
				l_collector.Stop();
				// Restarting with the default configuration and rereading the settings returns the
				// handler to its default settings for later tests.
				TestHost.Start();
				ReloadHandlerSettings();
			}
		}
	}
}
