/*
 * The Level getter throws above 10, so saving settings with such a level fails when the unit is
 * read. The test checks that the name and level stored earlier under the same guid stay in place.
 */
using System;

using CALBEREL.Atlas.Settings;
using Xunit;

namespace CALBEREL.Atlas.Tests.Settings
{
	/// <summary>
	/// Settings whose level can't be read above 10, so that saving them fails half way.
	/// </summary>
	[ATUserSettingsRootPath("Client/Volume")]
	public class ATTestVolumeSettings : ATUserSettings
	{
		private int m_level;

		public ATTestVolumeSettings(ATGuid guid)
			: base(guid)
		{
		}

		[ATUserSettingsUnit(false)]
		public int Level
		{
			// Setting 11 is allowed; only reading it throws.
			get { return m_level > 10 ? throw new InvalidOperationException("Level") : m_level; }
			set { m_level = value; }
		}
	}

	public class ATUserSettingsTemplateCopyTests
	{
		[Fact]
		public void AFailedSaveLeavesTheStoredSettings()
		{
			TestHost.Start();
			ATGuid l_guid = ATUserSettingsManager.Instance.Save(new ATTestVolumeSettings(ATGuid.EmptyGuid()) { Name = "quiet", Level = 3 });

			// This uses the guid of the stored settings, so the save would replace them if it got
			// through.
			Assert.ThrowsAny<Exception>(() => ATUserSettingsManager.Instance.Save(new ATTestVolumeSettings(l_guid) { Name = "loud", Level = 11 }));
			ATTestVolumeSettings l_stored = ATUserSettingsManager.Instance.Query<ATTestVolumeSettings>(l_guid);
			Assert.Equal("quiet", l_stored.Name);
			Assert.Equal(3, l_stored.Level);
		}
	}
}
