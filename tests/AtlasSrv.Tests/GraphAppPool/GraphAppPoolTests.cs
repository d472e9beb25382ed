/*
 * Tests for the Graph app pool types: GraphSettings validation, GraphAppCredentials built from an
 * EfGraphApp row and converted back, and the compatibility of permission scopes. Compatibility is
 * checked in both directions and with a different kind flag.
 */
using System;
using System.Collections.Generic;

using CALBEREL.Atlas.EfDataModel;
using CALBEREL.Atlas.GraphAppPool;
using Xunit;

namespace CALBEREL.Atlas.Tests.GraphAppPool
{
	public class GraphAppPoolTests
	{
		[Fact]
		public void GraphSettings_WithAnActiveListener_NeedAnHttpsUrl()
		{
			// With the webhook listener on, an http notification URL is invalid and an https one
			// is valid; the test also expects a domain that looks like a mail address to make the
			// settings invalid again.
			GraphSettings l_settings = new GraphSettings { Id = ATGuid.NewGuid(), WebhookListenerActivated = true, NotificationUrl = "http://example.com/notify" };
			Assert.False(l_settings.IsValid());
			l_settings.NotificationUrl = "https://example.com/notify";
			Assert.True(l_settings.IsValid());
			l_settings.Domain = "user@example.com";
			Assert.False(l_settings.IsValid());
		}

		[Fact]
		public void GraphAppCredentials_RefuseAnEmptyClientSecret_AndKeepTheRedirectUri()
		{
			EfGraphApp l_row = new EfGraphApp { Id = Guid.NewGuid(), AppId = Guid.NewGuid().ToString(), Displayname = "Pool app", ClientSecret = "secret", AuthorizationRedirectUri = "https://example.com/auth", Tenant = "contoso" };
			GraphAppCredentials l_app = new GraphAppCredentials(l_row);
			Assert.Equal("https://example.com/auth", l_app.RedirectUrl);
			// The redirect URI survives both ways, from the row to RedirectUrl and back to
			// AuthorizationRedirectUri.
			Assert.Equal("https://example.com/auth", GraphAppCredentials.ToEfGraphApp(l_app).AuthorizationRedirectUri);

			l_row.ClientSecret = "";
			// An empty client secret makes the constructor throw ArgumentException.
			Assert.Throws<ArgumentException>(() => new GraphAppCredentials(l_row));
		}

		[Fact]
		public void PermissionsScope_IsCompatibleOnlyWithTheSameKindAndAllPermissions()
		{
			GraphAppPermissionsScope l_required = GraphModulePermissionRequirements.ParseToGraphAppPermissionsScope(GraphModuleType.Office365CalendarSync);
			GraphAppPermissionsScope l_granted = new GraphAppPermissionsScope(true, new HashSet<GraphPermission> { GraphPermission.CalendarsRead, GraphPermission.MailboxSettingsRead, GraphPermission.MailboxSettingsWrite, GraphPermission.UserReadAll });

			// The granted set holds all the required permissions, so granted is compatible with
			// required; required lacks some of the granted ones, so the reverse check fails.
			Assert.True(l_granted.IsCompatible(l_required));
			Assert.False(l_required.IsCompatible(l_granted));
			// Same permissions but a false kind flag, so it is not compatible.
			Assert.False(new GraphAppPermissionsScope(false, l_granted.Permissions).IsCompatible(l_required));
		}
	}
}
