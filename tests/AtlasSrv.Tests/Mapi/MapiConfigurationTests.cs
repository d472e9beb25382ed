/*
 * Tests the MAPI-related configuration readers: the MapiSupport word parser and its atlas.xml
 * loader, detection of the ExchangeMAPI registry key, the Exchange settings helper, an adapter's
 * UMS profile settings and the connect auto configuration. Each reader gets its input from the
 * test host, which is restarted with a fragment of atlas.xml; TestHost.Start returns the folder
 * that holds the file.
 */
using System.IO;

using CALBEREL.Atlas.Exchange;
using CALBEREL.Atlas.Mapi;
using Xunit;

namespace CALBEREL.Atlas.Tests.Mapi
{
	public class MapiConfigurationTests
	{
		/// <summary>
		/// UmsConfig gives the generic base its own type and the adapter name that selects the XML
		/// node under ums.
		/// </summary>
		private class UmsConfig : ATMAPIAtlasConfigUms<UmsConfig>
		{
			protected override string getAdapterName()
			{
				return "TestAdapter";
			}
		}

		[Fact]
		public void TryParseMapiDetection_KnowsTheWordsOnly()
		{
			ATCalendarSyncMapiDetection.MapiDetection l_detection;
			// "Disabled" and "YES" parse to Disabled and Enabled, while "1" fails and leaves
			// UseDefault in the out value.
			Assert.True(ATCalendarSyncMapiDetection.TryParseMapiDetection("Disabled", out l_detection));
			Assert.Equal(ATCalendarSyncMapiDetection.MapiDetection.Disabled, l_detection);
			Assert.True(ATCalendarSyncMapiDetection.TryParseMapiDetection("YES", out l_detection));
			Assert.Equal(ATCalendarSyncMapiDetection.MapiDetection.Enabled, l_detection);
			Assert.False(ATCalendarSyncMapiDetection.TryParseMapiDetection("1", out l_detection));
			Assert.Equal(ATCalendarSyncMapiDetection.MapiDetection.UseDefault, l_detection);
		}

		[Fact]
		public void TryLoadMapiDetection_ReadsTheCalendarSyncAttribute()
		{
			// The loader reads MapiSupport on CalendarSync, and "no" gives Disabled.
			string l_folder = TestHost.Start("<Exchange><CalendarSync InDays=\"30\" MapiSupport=\"no\" /></Exchange>");
			ATCalendarSyncMapiDetection.MapiDetection l_detection;
			Assert.True(ATCalendarSyncMapiDetection.TryLoadMapiDetection(Path.Combine(l_folder, "atlas.xml"), out l_detection));
			Assert.Equal(ATCalendarSyncMapiDetection.MapiDetection.Disabled, l_detection);

			// Without the attribute the load fails and reports UseDefault.
			l_folder = TestHost.Start("<Exchange><CalendarSync InDays=\"30\" /></Exchange>");
			Assert.False(ATCalendarSyncMapiDetection.TryLoadMapiDetection(Path.Combine(l_folder, "atlas.xml"), out l_detection));
			Assert.Equal(ATCalendarSyncMapiDetection.MapiDetection.UseDefault, l_detection);
		}

		[Fact]
		public void IsExchangeCDOInstalled_FollowsTheRegistryKey()
		{
			const string l_path = @"SOFTWARE\Clients\Mail\ExchangeMAPI";
			ATMapiSupportType l_support;
			// The test starts with the key missing; false for throwOnMissingSubKey keeps the
			// delete quiet when the key is already absent.
			Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(l_path, false);
			Assert.False(ATExchangeCDODetector.IsExchangeCDOInstalled(out l_support));
			Assert.Equal(ATMapiSupportType.Invalid, l_support);

			// Only the key's existence matters, so it is created empty.
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(l_path).Dispose();
			try
			{
				Assert.True(ATExchangeCDODetector.IsExchangeCDOInstalled(out l_support));
				Assert.Equal(ATMapiSupportType.CDO, l_support);
			}
			finally
			{
				// The key is removed again so that other tests see no key.
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(l_path, false);
			}
		}

		[Fact]
		public void MapiConfigHelper_ReadsTheClientAccessServerAndTheTemporaryProfileSetting()
		{
			TestHost.Start("<Exchange CAS=\"cas.example.com\"><Profiles UseTemporary=\"no\" /></Exchange>");
			ATMapiConfigHelper l_config = ATMapiConfigHelper.CreateInstance();
			Assert.Equal("cas.example.com", l_config.ExchangeClientAccessServer);
			Assert.False(l_config.UseTemporaryProfiles);

			TestHost.Start("<Exchange />");
			l_config = ATMapiConfigHelper.CreateInstance();
			// Without the attributes the server is an empty string and temporary profiles are
			// used.
			Assert.Equal("", l_config.ExchangeClientAccessServer);
			Assert.True(l_config.UseTemporaryProfiles);
		}

		[Fact]
		public void UmsProfile_ComesFromTheAdapterNode()
		{
			// The asserts expect the short codes UE and CA to give the use-existing profile type
			// and the create-always setting.
			TestHost.Start("<ums><TestAdapter><profile><Name>Atlas</Name><Type>UE</Type><CreatePersistent>CA</CreatePersistent></profile></TestAdapter></ums>");
			UmsConfig l_config = UmsConfig.CreateInstance();
			Assert.Equal("Atlas", l_config.ProfileName);
			Assert.Equal(ATMAPIProfileType.profileTypeUseExisting, l_config.ProfileType);
			// ProfileType and ProfileTypeInt give the same choice, once as an enum and once as an
			// int constant.
			Assert.Equal(UmsConfig.ProfileTypeUseExisting, l_config.ProfileTypeInt);
			Assert.Equal(UmsConfig.CreatePersistentProfileTypeCreateAlways, l_config.CreatePersistentProfileType);
		}

		[Fact]
		public void UmsProfile_UseExistingWithoutName_FallsBackToUseDefault_InBothForms()
		{
			// With no profile name, use-existing is turned into use-default in both forms.
			TestHost.Start("<ums><TestAdapter><profile><Type>UseExisting</Type></profile></TestAdapter></ums>");
			UmsConfig l_config = UmsConfig.CreateInstance();
			Assert.Null(l_config.ProfileName);
			Assert.Equal(ATMAPIProfileType.profileTypeUseDefault, l_config.ProfileType);
			Assert.Equal(UmsConfig.ProfileTypeUseDefault, l_config.ProfileTypeInt);
		}

		[Fact]
		public void ExchangeConnectAutoConfig_FallsBackToAuto_WithoutAConnectEntry()
		{
			TestHost.Start("<Exchange />");
			// With no connect entry for the address, the configuration comes back as AUTO with
			// version 1.
			ATExchangeConnectConfiguration l_config = ATExchangeConnectAutoConfig.Load("eva@example.com");
			Assert.Equal(ATExchangeConnectType.AUTO, l_config.ConnectType);
			Assert.Equal(1, l_config.Version);
		}
	}
}
