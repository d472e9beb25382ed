/*
 * Points the event log at a fresh local folder through an environment variable, then starts and
 * activates the log manager. It checks that the library's log categories exist. It also checks
 * that a security log call and a failing license request both write the same text to the
 * Application log under their own categories. The finally block deactivates logging and clears the
 * variable.
 */
using System;
using System.Diagnostics;
using System.Linq;

using CALBEREL.Atlas.License;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Tests.Log;
using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	/// <summary>
	/// The library's own log categories while the log manager runs, as the example starts it.
	/// </summary>
	public class SecurityLogServicesTests
	{
		[Fact]
		public void LibraryEntriesReachTheirCategoryHandler()
		{
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + LogTestFiles.NewFolder());
			try
			{
				TestHost.Start();
				ATLogManager.Enabled = true;
				ATLogManager.Active = true;
				// Each category is looked up under the Atlas module with the Atlas.LogCategory
				// prefix.
				foreach (string l_category in new[] { "Security", "License", "Common", "Data", "Connection", "EfDataModel", "CategoryRegistry" })
					Assert.NotNull(ATLogManager.Instance.GetLogCategory("Atlas", "Atlas.LogCategory." + l_category));

				// A random suffix makes the text unique, so entries from earlier runs can't
				// satisfy the checks.
				string l_text = "ids_SecurityTest " + Guid.NewGuid().ToString("N");
				SecurityLogServices.LOG_ERROR("Sec.cs:1", l_text);
				// The license request throws, and the second Contains below finds an entry with
				// the same text under the License category.
				Assert.Throws<ATLicenseException>(() => ATLicenseServices.CreateFeatureClient(new ATLicenseFeatureRequest(new ATFeature("Feature"), l_text)));

				EventLogEntry[] l_entries = new EventLog("Application").Entries.Cast<EventLogEntry>().ToArray();
				Assert.Contains(l_entries, a_entry => a_entry.Message.Contains("Category: Atlas.LogCategory.Security") && a_entry.Message.Contains("Source: Sec.cs:1") && a_entry.Message.Contains(l_text));
				Assert.Contains(l_entries, a_entry => a_entry.Message.Contains("Category: Atlas.LogCategory.License") && a_entry.Message.Contains(l_text));
			}
			finally
			{
				ATLogManager.Active = false;
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
			}
		}
	}
}
