/*
 * Saves settings whose Owner was never set and checks that they query back with a null Owner and
 * the same name.
 */
using CALBEREL.Atlas.Settings;
using Xunit;

namespace CALBEREL.Atlas.Tests.Settings
{
	public class ATUserSettingsGuidTests
	{
		[Fact]
		public void UnsetGuidIsQueriedBackAsNull()
		{
			TestHost.Start();
			ATGuid l_guid = ATUserSettingsManager.Instance.Save(new ATTestUiSettings(ATGuid.EmptyGuid()) { Name = "no owner" });

			ATTestUiSettings l_queried = ATUserSettingsManager.Instance.Query<ATTestUiSettings>(l_guid);
			Assert.Null(l_queried.Owner);
			Assert.Equal("no owner", l_queried.Name);
		}
	}
}
