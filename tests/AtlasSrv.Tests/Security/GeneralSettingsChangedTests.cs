/*
 * Checks that the settings-changed arguments report a proxy change only when a proxy field
 * differs, and reject a null first settings object.
 */
using System;

using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	public class GeneralSettingsChangedTests
	{
		private static ATGeneralSettingsSerial Settings(int a_port)
		{
			return new ATGeneralSettingsSerial { ProxyEnabled = true, ProxyHost = "proxy.local", ProxyPort = a_port, ProxyAuthenticationUsername = "ann" };
		}

		[Fact]
		public void OnlyADifferentProxyFieldIsAChange()
		{
			// Two separate instances with equal values count as unchanged, so fields are compared
			// by value.
			Assert.False(new ATGeneralSettingsChangedEventArgs(Settings(8080), Settings(8080)).ProxySettingsChanged);
			Assert.True(new ATGeneralSettingsChangedEventArgs(Settings(8080), Settings(3128)).ProxySettingsChanged);
			Assert.Throws<ArgumentNullException>(() => new ATGeneralSettingsChangedEventArgs(null, Settings(8080)));
		}
	}
}
