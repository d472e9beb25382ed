/*
 * Tests access checks on a secured class with one declared right. The calling identity is switched
 * by impersonating a user or by pushing an access token, and each switch is undone in a finally
 * block so that later checks run as the host identity. The tests cover allow and deny entries for
 * users and groups, a copy owning its access list, and clearing the list. They also cover the
 * well-known all, authenticated and anonymous groups, role holders reached through a container or
 * through the owner's relationship, and the text form of an access list.
 */
using System;

using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Security;
using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	/// <summary>
	/// A secured class with the one right "Read", as the server's classes declare theirs.
	/// </summary>
	[ATRight("Read")]
	public class Doc : ATSecuredObject
	{
		public Doc()
		{
		}

		public Doc(Doc a_other)
			: base(a_other)
		{
		}
	}

	public class SecuredObjectTests
	{
		/// <summary>
		/// Adds a fresh user with the given group memberships to the test host's user manager, so
		/// each test works with users no other test has touched.
		/// </summary>
		private static ATGuid NewUser(params ATGuid[] a_groups)
		{
			ATGuid l_user = ATGuid.NewGuid();
			AtlasHostUserManager.AddUser(l_user, "User " + l_user, "de", a_groups);
			return l_user;
		}

		/// <summary>
		/// Runs HasAccess as the given user; the finally block reverts even when the check throws.
		/// A null role parent becomes the empty guid.
		/// </summary>
		private static bool HasAccessAs(ATGuid a_user, Doc a_doc, string a_right, ATGuid a_roleParent = null)
		{
			Assert.True(ATAuthenticationServices.ImpersonateUser(a_user));
			try
			{
				return a_doc.HasAccess(a_right, a_roleParent ?? ATGuid.EmptyGuid(), false);
			}
			finally
			{
				ATAuthenticationServices.RevertUser();
			}
		}

		[Fact]
		public void AccessCheckFollowsTheAccessList()
		{
			TestHost.Start();
			// Registers Doc's declared rights with the security manager before any entry is added.
			ATSecurityManager.Instance.RegisterSecuredClass(typeof(Doc));
			ATGuid l_user = NewUser();
			Doc l_doc = new Doc();
			l_doc.AddACE("Read", l_user, true);

			// Without impersonation the check runs as the host identity, which is granted Read
			// here although the only entry names the new user.
			Assert.True(l_doc.HasAccess("Read", ATGuid.EmptyGuid(), false));
			Assert.True(HasAccessAs(l_user, l_doc, "Read"));
			// Write has no entry in the list, so the user is refused.
			Assert.False(HasAccessAs(l_user, l_doc, "Write"));

			// The denial is inserted ahead of the existing allow for the same user, and Read is
			// now refused.
			l_doc.InsertACE("Read", l_user, false);
			Assert.False(HasAccessAs(l_user, l_doc, "Read"));
			Assert.True(ATAuthenticationServices.ImpersonateUser(l_user));
			try
			{
				// HasAccessEx reports the same refusal by throwing ATSecurityException instead of
				// returning false.
				Assert.Throws<ATSecurityException>(() => l_doc.HasAccessEx("Read", ATGuid.EmptyGuid(), false));
			}
			finally
			{
				ATAuthenticationServices.RevertUser();
			}
		}

		[Fact]
		public void GroupEntriesClearedListsAndCopies()
		{
			TestHost.Start();
			ATGuid l_group = ATGuid.NewGuid();
			ATGuid l_member = NewUser(l_group);
			ATGuid l_other = NewUser();
			Doc l_doc = new Doc();
			// The entry names the group, so access depends on the membership given to NewUser.
			l_doc.AddACE("Read", l_group, true);
			Assert.True(HasAccessAs(l_member, l_doc, "Read"));
			Assert.False(HasAccessAs(l_other, l_doc, "Read"));

			// A copy has its own access list: a denial in the copy leaves the original alone.
			Doc l_copy = new Doc(l_doc);
			l_copy.InsertACE("Read", l_member, false);
			Assert.False(HasAccessAs(l_member, l_copy, "Read"));
			Assert.True(HasAccessAs(l_member, l_doc, "Read"));

			// Clearing the map removes the group entry, so the member loses Read.
			l_doc.ClearACMap();
			Assert.False(HasAccessAs(l_member, l_doc, "Read"));

			// The implementation object has an empty owner and no map; after RemoveRight for Read,
			// the entry added just before no longer grants access.
			ATSecuredObjectImpl l_impl = new ATSecuredObjectImpl(ATGuid.EmptyGuid(), null);
			l_impl.AddACE("Read", l_member, true);
			l_impl.RemoveRight("Read");
			Assert.True(ATAuthenticationServices.ImpersonateUser(l_member));
			try
			{
				// This overload takes the secured type as an argument, since the implementation
				// object is not a Doc.
				Assert.False(l_impl.HasAccess("Read", typeof(Doc), ATGuid.EmptyGuid(), false));
			}
			finally
			{
				ATAuthenticationServices.RevertUser();
			}
		}

		[Fact]
		public void WellknownTrusteesGrantByTheirRules()
		{
			TestHost.Start();
			Doc l_all = new Doc();
			l_all.AddACE("Read", ATServices.GroupXSAllGuid, true);
			Doc l_authenticated = new Doc();
			l_authenticated.AddACE("Read", ATServices.GroupXSAuthenticateGuid, true);
			Doc l_anonymous = new Doc();
			l_anonymous.AddACE("Read", ATServices.GroupXSAnonymGuid, true);

			ATGuid l_user = NewUser();
			Assert.True(HasAccessAs(l_user, l_all, "Read"));
			Assert.True(HasAccessAs(l_user, l_authenticated, "Read"));
			// An ordinary authenticated user matches the all and authenticated groups but not the
			// anonymous one.
			Assert.False(HasAccessAs(l_user, l_anonymous, "Read"));

			// The pushed anonymous token is the client identity until the matching pop, and it
			// reverses two results: the anonymous group grants and the authenticated group does
			// not.
			ATAuthenticationServices.PushAuthenticationToken(new ATSecurityAccessToken(ATServices.UserXSAnonymGuid, new ATPrivilegeBits(), null, ATGuid.EmptyGuid(), ATSecurityAccessToken.UserTypeEnum.Unknown, "", "anonymous"));
			try
			{
				// The anonymous identity reports its full name in angle brackets.
				Assert.Equal("<anonymous>", ATAuthenticationServices.ClientIdentity.Fullname);
				Assert.True(l_all.HasAccess("Read", ATGuid.EmptyGuid(), false));
				Assert.True(l_anonymous.HasAccess("Read", ATGuid.EmptyGuid(), false));
				Assert.False(l_authenticated.HasAccess("Read", ATGuid.EmptyGuid(), false));
			}
			finally
			{
				ATAuthenticationServices.PopAuthenticationToken();
			}
		}

		[Fact]
		public void RoleHoldersAreAskedOnceAndCachedUntilEmptied()
		{
			TestHost.Start();
			// Takes the host's role manager from the loader so the test can set role holder guids
			// directly.
			AtlasHostRoleManager l_roleHolder = (AtlasHostRoleManager)ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameRoleManager);
			ATGuid l_container = ATGuid.NewGuid();
			ATGuid l_user = NewUser();
			Doc l_doc = new Doc();
			// The user becomes a Read holder of the container, which is passed as the role parent,
			// and so gets Read on a Doc with no entries.
			l_roleHolder.SetRoleHolderGuids(l_container, "Read", l_user);
			Assert.True(HasAccessAs(l_user, l_doc, "Read", l_container));

			// Clearing the holders does not change the answer yet, because the earlier result is
			// cached.
			l_roleHolder.SetRoleHolderGuids(l_container, "Read", null);
			Assert.True(HasAccessAs(l_user, l_doc, "Read", l_container));

			// Firing the empty-cache event with null parameters drops the cache, so the next check
			// looks again and finds no holder.
			l_roleHolder.FireOnEmptyCache(DateTime.Now, true, null);
			Assert.False(HasAccessAs(l_user, l_doc, "Read", l_container));
		}

		[Fact]
		public void AContactGetsWhatTheOwnersRelationshipGrants()
		{
			TestHost.Start();
			AtlasHostRoleManager l_roleHolder = (AtlasHostRoleManager)ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameRoleManager);
			ATGuid l_owner = NewUser();
			ATGuid l_contact = NewUser();
			ATGuid l_coworkers = ATGuid.NewGuid();
			// The owner relates to the contact through the coworkers guid, and that guid's Read
			// holders include the contact. Setting Owner is then enough to grant the contact Read.
			AtlasHostUserManager.AddRelationship(l_owner, l_contact, l_coworkers);
			l_roleHolder.SetRoleHolderGuids(l_coworkers, "Read", l_contact);
			Doc l_doc = new Doc { Owner = l_owner };

			Assert.True(HasAccessAs(l_contact, l_doc, "Read"));
			// A user outside the relationship is refused.
			Assert.False(HasAccessAs(NewUser(), l_doc, "Read"));
		}

		[Fact]
		public void AccessListStringForm()
		{
			ATGuid l_owner = ATGuid.NewGuid();
			ATGuid l_user = ATGuid.NewGuid();
			ATSecuredObjectImpl l_impl = new ATSecuredObjectImpl(l_owner, null);
			l_impl.AddACE("Read", l_user, true);
			l_impl.AddACE("Write", l_user, false);

			string l_text = l_impl.ToString();
			// The text form starts with the owner guid and a colon, and Parse restores an equal
			// owner and map.
			Assert.StartsWith(l_owner + ":", l_text);
			ATSecuredObjectImpl l_parsed = ATSecuredObjectImpl.Parse(l_text);
			Assert.Equal(l_owner, l_parsed.Owner);
			Assert.Equal(0, l_parsed.CompareWith(l_impl));

			// Text that can't be parsed gives an object owned by the system user with no map, not
			// an exception.
			Assert.Equal(ATServices.UserXSSystemGuid, ATSecuredObjectImpl.Parse("junk").Owner);
			Assert.Null(ATSecuredObjectImpl.Parse("junk").Acm);
			// An access entry for the system user is rejected with ArgumentException.
			Assert.Throws<ArgumentException>(() => new ATACEntry(ATServices.UserXSSystemGuid, true));

			string l_map = l_impl.Acm.ToString();
			// Each right is listed as "Right '<name>': ", then a newline, then Allowed or Denied
			// followed by the trustee guid.
			Assert.Contains("Right 'Read': \nAllowed, " + l_user, l_map);
			Assert.Contains("Right 'Write': \nDenied, " + l_user, l_map);
		}
	}
}
