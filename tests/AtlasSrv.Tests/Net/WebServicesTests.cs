/*
 * Checks that ATWebServices.GetWebProxy builds a proxy address from host and port and chooses
 * credentials by mode. Explicit credentials are split at the backslash into domain and user name.
 * When authentication is off there are no credentials, and Default mode uses the process's default
 * network credentials.
 */
using System;
using System.Net;

using CALBEREL.Atlas.ATCltDefines;
using CALBEREL.Atlas.Net;
using Xunit;

namespace CALBEREL.Atlas.Tests.Net
{
	public class WebServicesTests
	{
		[Fact]
		public void ProxyCarriesTheCredentialsOfItsMode()
		{
			WebProxy proxy = ATWebServices.GetWebProxy("proxy.example", 8080, true, ProxyAuthenticationModes.Explicit, "CORP\\jdoe", "pw");
			NetworkCredential credential = (NetworkCredential)proxy.Credentials;
			Assert.Equal(new Uri("http://proxy.example:8080/"), proxy.Address);
			Assert.Equal("jdoe", credential.UserName);
			Assert.Equal("CORP", credential.Domain);
			Assert.Equal("pw", credential.Password);

			// A user name without a backslash is taken whole, and a null password is accepted.
			Assert.Equal("jdoe", ((NetworkCredential)ATWebServices.GetWebProxy("proxy.example", 8080, true, ProxyAuthenticationModes.Explicit, "jdoe", null).Credentials).UserName);
			Assert.Null(ATWebServices.GetWebProxy("proxy.example", 8080, false, ProxyAuthenticationModes.Explicit, "CORP\\jdoe", "pw").Credentials);
			Assert.Same(CredentialCache.DefaultNetworkCredentials, ATWebServices.GetWebProxy("proxy.example", 8080, true, ProxyAuthenticationModes.Default, null, null).Credentials);
		}
	}
}
