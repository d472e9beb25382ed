/*
 * Checks two resource explorer facade calls against host state: whether the server has finished
 * starting, and the calling user's language and admin flag while that user is impersonated.
 */
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Visualization.Wcf;
using Xunit;

namespace CALBEREL.Atlas.Tests.Visualization
{
	public class ATVisualResourceExplorerTests
	{
		[Fact]
		public void IsServerStartComplete_OnlyOnceTheServerHasStarted()
		{
			TestHost.Start();
			Assert.True(ATVisualResourceExplorerServerWcf.Instance.IsServerStartComplete());

			// Setting the state back to Starting is enough to fail the check, so the check reads
			// the loader's current state on each call.
			AtlasHostServer.LoaderManager.ServerState = ATServerState.Starting;
			Assert.False(ATVisualResourceExplorerServerWcf.Instance.IsServerStartComplete());
		}

		[Fact]
		public void UserLanguageAndAdminState_AreTheCallers()
		{
			TestHost.Start();
			ATGuid l_user = ATGuid.NewGuid();
			AtlasHostUserManager.AddUser(l_user, "Eva Example", "de-DE");
			Assert.True(ATAuthenticationServices.ImpersonateUser(l_user, true));
			try
			{
				Assert.Equal("de-DE", ATVisualResourceExplorerUserWcf.Instance.GetUserLanguage());
				Assert.False(ATVisualResourceExplorerUserWcf.Instance.IsAdmin());

				AtlasHostUserManager.AddAdministrator(l_user);
				Assert.True(ATVisualResourceExplorerUserWcf.Instance.IsAdmin());
			}
			finally
			{
				// Reverting in finally keeps the impersonated user from carrying over into later
				// tests that share the host.
				ATAuthenticationServices.RevertUser();
			}
		}
	}
}
