/*
 * Creates two event clients on the distributor singleton, one observing a chosen user, and fires
 * the security manager's cache and privilege events to count which callbacks run. The finally
 * block cleans up both clients so that they get no events from later tests.
 */
using System;

using CALBEREL.Atlas.Security;
using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	public class SecurityEventTests
	{
		[Fact]
		public void SecurityChangesReachTheClientsThatObserveTheUser()
		{
			ATGuid l_observed = ATGuid.NewGuid();
			ATGuid l_contact = ATGuid.NewGuid();
			int l_securityChanged = 0;
			int l_privilegeChanged = 0;
			int l_otherPrivilegeChanged = 0;
			ISecurityManagerEventClient l_client = ATSecurityManagerEventDistributor.Instance.CreateEventClient(l_observed, (a_dt, a_params) => l_securityChanged++, a_dt => l_privilegeChanged++);
			ISecurityManagerEventClient l_other = ATSecurityManagerEventDistributor.Instance.CreateEventClient(ATGuid.NewGuid(), (a_dt, a_params) => { }, a_dt => l_otherPrivilegeChanged++);
			try
			{
				ATSecurityManager l_manager = ATSecurityManager.Instance;
				// A Vip change naming the observed user reaches its client once.
				l_manager.OnEmptyCache(DateTime.Now, true, new ATOnEmptyUserCacheParams(ATOnEmptyUserCacheParams.UserRelationshipChanges.Vip, l_observed, ATGuid.EmptyGuid(), ATGuid.EmptyGuid(), null));
				Assert.Equal(1, l_securityChanged);

				ATOnEmptyUserCacheParams l_changed = new ATOnEmptyUserCacheParams(ATOnEmptyUserCacheParams.UserRelationshipChanges.Changed, l_observed, ATGuid.EmptyGuid(), l_contact, null);
				l_manager.OnEmptyCache(DateTime.Now, true, l_changed);
				// A Changed event whose contact is not among the client's access users is not
				// passed on; after AddAccessUser the same event is.
				Assert.Equal(1, l_securityChanged);
				l_client.AddAccessUser(l_contact);
				l_manager.OnEmptyCache(DateTime.Now, true, l_changed);
				Assert.Equal(2, l_securityChanged);

				// An empty-cache event with null parameters fires no security change callback.
				l_manager.OnEmptyCache(DateTime.Now, true, null);
				Assert.Equal(2, l_securityChanged);

				// A group privilege change reaches both clients, whichever user each observes.
				l_manager.OnGroupPrivilegeChanged(DateTime.Now);
				Assert.Equal(1, l_privilegeChanged);
				Assert.Equal(1, l_otherPrivilegeChanged);
			}
			finally
			{
				l_client.CleanUp();
				l_other.CleanUp();
			}
		}
	}
}
