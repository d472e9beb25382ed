/*
 * Tests the shared logic of the Graph app repository base through an in-memory subclass, along
 * with the app objects, the row parser and the permission sets for each purpose. The subclass only
 * stores and reads apps in a dictionary. Adding, updating and removing go through base methods,
 * and the first test observes their id assignment, duplicate checks and change events. The other
 * tests check that new apps get separate notification settings, that an app survives the trip to
 * an EfGraphApp row and back, and which permissions each purpose asks for.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CALBEREL.Atlas.EfDataModel;
using CALBEREL.Atlas.Graph;
using CALBEREL.Atlas.Log;
using Xunit;

namespace CALBEREL.Atlas.Tests.Graph
{
	public class GraphAppRepositoryTests
	{
		/// <summary>
		/// A repository that keeps its apps in memory.
		/// </summary>
		private class MemoryRepository : GraphAppRepositoryBase
		{
			/// <summary>
			/// Keyed by entry id, so an app must have one before it is stored here.
			/// </summary>
			private readonly Dictionary<ATGuid, GraphAppSerial> m_apps = new Dictionary<ATGuid, GraphAppSerial>();

			public MemoryRepository() : base(new ATLoggingEx("Atlas", "Atlas.LogCategory.Common"))
			{
			}

			public override List<GraphAppSerial> GetApps()
			{
				return m_apps.Values.ToList();
			}

			public override List<GraphAppSerial> GetApps(GraphAppPurpose purpose)
			{
				return m_apps.Values.Where(a => a.Purpose == purpose).ToList();
			}

			public override GraphAppSerial GetApp(ATGuid entryId)
			{
				// The indexer throws KeyNotFoundException for an unknown id.
				return m_apps[entryId];
			}

			public override bool ContainsApp(ATGuid entryId)
			{
				return m_apps.ContainsKey(entryId);
			}

			protected override void AddAppToStoreInternal(GraphAppSerial newApp)
			{
				// Dictionary.Add throws on a second app with the same entry id.
				m_apps.Add(newApp.EntryId, newApp);
			}

			protected override void UpdateAppInStoreInternal(GraphAppSerial updatedApp)
			{
				// Assignment adds a missing key as well as replacing an existing one.
				m_apps[updatedApp.EntryId] = updatedApp;
			}

			protected override void RemoveAppFromStoreInternal(GraphAppSerial toBeRemoved, ATGuid entryId, bool forceDelete)
			{
				// The passed app and forceDelete are ignored, and removal is by id alone.
				m_apps.Remove(entryId);
			}
		}

		private static GraphAppSerial NewApp(string a_name)
		{
			// Each call gets a fresh app id, all with the same tenant and purpose.
			return new GraphAppSerial { AppId = ATGuid.NewGuid(), DisplayName = a_name, Tenant = "contoso", Purpose = GraphAppPurpose.ServerCalendarSync };
		}

		[Fact]
		public void Repository_AssignsIds_RefusesDuplicates_AndRaisesEachChange()
		{
			MemoryRepository l_repository = new MemoryRepository();
			List<AppChangedEventArgs> l_changes = new List<AppChangedEventArgs>();
			l_repository.AppChanged += (s, e) => l_changes.Add(e);

			GraphAppSerial l_app = NewApp("Calendar");
			l_repository.AddApp(l_app);
			// AddApp gave the app an entry id, and adding the same app again is refused.
			Assert.False(l_app.EntryId.IsEmptyGuid);
			Assert.False(l_repository.TryAddApp(l_app));

			// The event list shows an update, so the copy carries the same entry id as the stored
			// app.
			GraphAppSerial l_renamed = new GraphAppSerial(l_app) { DisplayName = "Calendar 2" };
			l_repository.AddOrUpdate(l_renamed);
			l_repository.RemoveApps(l_app.EntryId);

			// Events arrive in call order: the add, then the update with its old and new app, then
			// the removal with the last stored app as the old one.
			Assert.Equal("Created,Updated,Deleted", string.Join(",", l_changes.Select(c => c.Change)));
			Assert.Equal("Calendar", l_changes[1].OldGraphApp.DisplayName);
			Assert.Equal("Calendar 2", l_changes[1].NewGraphApp.DisplayName);
			Assert.Equal("Calendar 2", l_changes[2].OldGraphApp.DisplayName);
			Assert.Empty(l_repository.GetApps());
			// Updating an app that was removed fails rather than adding it.
			Assert.False(l_repository.TryUpdateApp(l_renamed));
		}

		[Fact]
		public void NewApps_DoNotShareTheirNotificationSettings()
		{
			GraphAppSerial l_first = NewApp("First");
			GraphAppSerial l_second = NewApp("Second");
			l_first.Notifications.Activated = true;
			l_first.Notifications.Url = "https://example.com/notify";

			// Changing one app's settings leaves the other app and the shared default untouched,
			// so each app holds its own settings object.
			Assert.False(l_second.Notifications.Activated);
			Assert.Equal("", l_second.Notifications.Url);
			Assert.False(GraphAppNotificationsSerial.Default.Activated);
		}

		[Fact]
		public void EfGraphAppParser_RoundTripsAnApp()
		{
			GraphAppSerial l_app = new GraphAppSerial(ATGuid.NewGuid()) { AppId = ATGuid.NewGuid(), DisplayName = "Sync", Tenant = "contoso", ClientSecret = "secret", PermissionType = GraphAppPermissionType.Application, Purpose = GraphAppPurpose.ServerContactSync };
			l_app.Notifications = new GraphAppNotificationsSerial(true, "0.0.0.0", 9800, "https://example.com/notify");

			EfGraphApp l_row = EfGraphAppParser.ToEfGraphApp(l_app);
			GraphAppSerial l_back = EfGraphAppParser.ToGraphAppCredentials(l_row);
			Assert.Equal(l_app.EntryId, l_back.EntryId);
			Assert.Equal(l_app.AppId, l_back.AppId);
			Assert.Equal(GraphAppPurpose.ServerContactSync, l_back.Purpose);
			Assert.Equal(l_app.Notifications, l_back.Notifications);

			l_row.NotificationsListenerPort = null;
			// A missing port in the row falls back to the default listener port.
			Assert.Equal(GraphAppNotificationsSerial.DefaultNotificationsListenerPort, EfGraphAppParser.ToGraphAppCredentials(l_row).Notifications.ListenerPort);
		}

		[Fact]
		public void PermissionFactory_GivesEachPurposeItsPermissions()
		{
			GraphAppPermissions l_permissions = GraphAppPermissionFactory.Create(GraphAppPurpose.ServerCalendarSync);
			// Contains takes a type and any number of permissions; calendar sync asks for three
			// application permissions and no delegated ones.
			Assert.True(l_permissions.Contains(GraphAppPermissionType.Application, GraphPermission.CalendarsRead, GraphPermission.MailboxSettingsRead, GraphPermission.MailboxSettingsWrite));
			Assert.False(l_permissions.Contains(GraphAppPermissionType.Delegated));
			// The calendar sync set does not contain the contact sync set.
			Assert.False(l_permissions.Contains(GraphAppPermissionFactory.Create(GraphAppPurpose.ServerContactSync)));
			// Each permission is written as its name followed by its type in parentheses.
			Assert.Equal(new[] { "CalendarsRead(Application)", "MailboxSettingsRead(Application)", "MailboxSettingsWrite(Application)" }, l_permissions.GetPermissionStrings());
			Assert.Equal(new[] { "CalendarsRead(Delegated)" }, GraphAppPermissionFactory.Create(GraphAppPurpose.ClientCalendarSync).GetPermissionStrings());
		}
	}
}
