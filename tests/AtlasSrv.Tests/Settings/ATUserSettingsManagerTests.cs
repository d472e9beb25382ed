/*
 * Defines settings whose units live under the Client/Ui/ root path. The tests check that the
 * settings manager saves them as a template with one unit per property, reads them back, and
 * updates the same template on a second save. They also check that settings compare by unit values
 * and that defaults are reported for registered settings classes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Registry;
using CALBEREL.Atlas.Settings;
using CALBEREL.Atlas.Template;
using Xunit;

namespace CALBEREL.Atlas.Tests.Settings
{
	public enum ATTestDay
	{
		Monday,
		Tuesday,
	}

	[ATUserSettingsRootPath("Client/Ui/")]
	public class ATTestUiSettings : ATUserSettings
	{
		/// <summary>
		/// Gives three units their starting values; Owner stays null until it is set.
		/// </summary>
		public ATTestUiSettings(ATGuid guid)
			: base(guid)
		{
			FontSize = 12;
			Theme = "light";
			Day = ATTestDay.Monday;
		}

		[ATUserSettingsUnit(false)]
		public int FontSize { get; set; }

		/// <summary>
		/// Theme is the only unit declared without false; the saved template marks it as default
		/// while it holds the constructor's value.
		/// </summary>
		[ATUserSettingsUnit]
		public string Theme { get; set; }

		[ATUserSettingsUnit(false)]
		public ATTestDay Day { get; set; }

		[ATUserSettingsUnit(false)]
		public ATGuid Owner { get; set; }
	}

	public class ATUserSettingsManagerTests
	{
		[Fact]
		public void SettingsAreSavedAsTemplateAndQueriedBack()
		{
			TestHost.Start();
			ATGuid l_owner = ATGuid.NewGuid();
			ATTestUiSettings l_settings = new ATTestUiSettings(ATGuid.EmptyGuid()) { Name = "ui", FontSize = 14, Day = ATTestDay.Tuesday, Owner = l_owner };
			ATGuid l_guid = ATUserSettingsManager.Instance.Save(l_settings);

			IATTemplateManager l_templates = (IATTemplateManager)ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameTemplateManager);
			// The template found by the returned guid has the category "Settings." plus the class
			// name, and each unit key is the root path plus the property name.
			ATTemplate l_template = (ATTemplate)l_templates.Query(ATTemplateQueryParam.Guid, l_guid.ToString())[0];
			Assert.Equal("Settings.ATTestUiSettings", l_template.Category);
			Assert.Equal("14", l_template.Units["Client/Ui/FontSize"].Values[0]);
			Assert.True(l_template.Units["Client/Ui/Theme"].IsDefault());
			// An enum unit is stored by its number, so Tuesday is "1".
			Assert.Equal("1", l_template.Units["Client/Ui/Day"].Values[0]);
			Assert.Equal(l_owner.ToString(), l_template.Units["Client/Ui/Owner"].Values[0]);

			ATTestUiSettings l_queried = ATUserSettingsManager.Instance.Query<ATTestUiSettings>(l_guid);
			Assert.Equal(14, l_queried.FontSize);
			// Theme comes back as "light" although the template only marked it as default.
			Assert.Equal("light", l_queried.Theme);
			Assert.Equal(ATTestDay.Tuesday, l_queried.Day);
			Assert.Equal(l_owner, l_queried.Owner);
			Assert.Equal("ui", l_queried.Name);

			// saving again updates the same template
			l_queried.FontSize = 16;
			// Saving a queried instance returns the same guid, and the next query sees 16, so the
			// stored template was updated.
			Assert.Equal(l_guid, ATUserSettingsManager.Instance.Save(l_queried));
			Assert.Equal(16, ATUserSettingsManager.Instance.Query<ATTestUiSettings>(l_guid).FontSize);
			// An unknown guid gives null.
			Assert.Null(ATUserSettingsManager.Instance.Query<ATTestUiSettings>(ATGuid.NewGuid()));
		}

		[Fact]
		public void SettingsCompareByTheirUnitValues()
		{
			ATGuid l_guid = ATGuid.NewGuid();
			// Owner is parsed from text, so the two instances hold separate ATGuid objects and
			// Equals must compare them by value.
			ATTestUiSettings l_a = new ATTestUiSettings(l_guid) { FontSize = 14, Owner = ATGuid.Parse(l_guid.ToString()) };
			ATTestUiSettings l_b = new ATTestUiSettings(l_guid) { FontSize = 14, Owner = ATGuid.Parse(l_guid.ToString()) };
			Assert.True(l_a.Equals(l_a));
			Assert.True(l_a.Equals(l_b));
			l_b.Day = ATTestDay.Tuesday;
			Assert.False(l_a.Equals(l_b));
		}

		[Fact]
		public void RegisterUserSettingsGivesTheDefaultsOfTheExportAssemblies()
		{
			// After registration, the IM settings have exactly one default unit, IM/HistoryDays
			// with the value "30".
			ATUserSettingsManager.Instance.RegisterUserSettings();
			List<ATRegistryUnitAttribute> l_defaults = ATUserSettingsManager.Instance.GetDefaultSettings("Settings.ATIMUserSettings");
			ATRegistryUnitAttribute l_unit = Assert.Single(l_defaults);
			Assert.Equal("IM/HistoryDays", l_unit.Name);
			Assert.Equal(new[] { "30" }, l_unit.DefaultValue);
			Assert.False(l_unit.ReadOnly);
			Assert.NotNull(ATUserSettingsManager.Instance.GetDefaultSettings("Settings.ATClientConfigUserSettings"));
			Assert.NotNull(ATUserSettingsManager.Instance.GetDefaultSettings("Settings.ATTelephonyUserSettings"));
			// A settings class with no registered defaults gives null, not an empty list.
			Assert.Null(ATUserSettingsManager.Instance.GetDefaultSettings("Settings.ATTestUiSettings"));
		}
	}
}
