using CALBEREL.Atlas.HealthManagement;
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.Loader;
using Xunit;

namespace CALBEREL.Atlas.Tests.HealthManagement
{
	/// <summary>
	/// The health manager the host serves, and the resources it tracks.
	/// </summary>
	public class HealthManagementTests
	{
		[Fact]
		public void HealthManagerComesFromHostAndIsKept()
		{
			TestHost.Start();

			IATHealthManager l_manager = ATHealthManagementServices.GetHealthManager();
			AtlasHostServer.ClassFactory[ATLoaderServices.ObjectNameHealthManager] = new AtlasHostHealthManager();

			Assert.IsType<AtlasHostHealthManager>(l_manager);
			Assert.Same(l_manager, ATHealthManagementServices.GetHealthManager());
		}
	}
}
