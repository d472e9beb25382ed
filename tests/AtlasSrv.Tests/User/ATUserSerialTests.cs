/*
 * Tests how ATUserSerial handles master data: properties are normalized, written as key/value
 * pairs for client configuration, copied deeply with their security data, and compared for
 * changes. Further tests cover member copying between ATAdministrator and a user, and the any-bit
 * check on include flags.
 */
using System.Collections.Generic;

using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.User;
using Xunit;

namespace CALBEREL.Atlas.Tests.User
{
	public class ATUserSerialTests
	{
		[Fact]
		public void MasterDataIsNormalisedWrittenAndCompared()
		{
			// Null and blank values are stored as empty strings.
			ATUserSerial l_user = new ATUserSerial(ATGuid.NewGuid(), ATGuid.NewGuid()) { FirstName = "Ada", Email = null, Language = "  " };
			Assert.Equal("", l_user.Email);
			Assert.Equal("", l_user.Language);

			Dictionary<string, string> l_data = new Dictionary<string, string>();
			// With the user's own language empty, the passed language is written, and missing
			// values such as the photo appear as empty strings.
			l_user.CopyToClientConfigMasterData(l_data, "de", null);
			Assert.Equal("Ada", l_data["md/FirstName"]);
			Assert.Equal("de", l_data["md/Language"]);
			Assert.Equal(l_user.ObjectGuid.ToString(), l_data["md/Guid"]);
			Assert.Equal("", l_data["md/Photo"]);

			ATGuid l_owner = ATGuid.NewGuid();
			l_user.Owner = l_owner;
			l_user.AddACE("read", l_owner, true);
			l_user.PrivilegeBits = new ATPrivilegeBits(3);
			l_user.ListOtherSystemIds.Add("crm:7");
			ATUserSerial l_copy = ATUserSerial.CopyFrom(l_user);
			// the copy keeps the security data, in copies of its own
			Assert.Equal(l_owner, l_copy.Owner);
			Assert.NotNull(l_copy.Acm.Get("read"));
			Assert.True(l_copy.PrivilegeBits[3]);
			Assert.Equal(new[] { "crm:7" }, l_copy.ListOtherSystemIds);
			// Clearing the copy's map leaves the original's map intact, so the two maps are
			// separate.
			l_copy.ClearACMap();
			Assert.NotNull(l_user.Acm.Get("read"));
			// a guid of the same value, not the same object
			l_copy.ObjectGuid = ATGuid.Parse(l_user.ObjectGuid.ToString());
			// Equal data counts as unchanged even though the guid is a distinct object.
			Assert.False(l_user.ClientConfigMasterDataChanged(l_copy));
			l_copy.Country = "Germany";
			Assert.True(l_user.ClientConfigMasterDataChanged(l_copy));
			l_copy.Country = l_user.Country;
			l_copy.City = "Berlin";
			Assert.True(l_user.ClientConfigMasterDataChanged(l_copy));
			// A null other user counts as changed.
			Assert.True(l_user.ClientConfigMasterDataChanged(null));
		}

		[Fact]
		public void AdministratorCopiesItsMembersButNotThePasswordBack()
		{
			ATAdministrator l_admin = new ATAdministrator(ATGuid.NewGuid()) { AccountName = "ada", Password = "secret", EMail = "ada@example.com", AdminRole = ATAdminRoleEnum.Superadmin };
			ATUserSerial l_user = new ATUserSerial(ATGuid.NewGuid(), ATGuid.NewGuid()) { Language = "de" };
			// Copying to the user marks it as an admin and clears its language, besides copying
			// the password and the role.
			l_admin.CopyMembersTo(l_user);
			Assert.True(l_user.IsAdmin);
			Assert.Equal("", l_user.Language);
			Assert.Equal("secret", l_user.Password);
			Assert.Equal(ATAdminRoleEnum.Superadmin, l_user.AdminRole);

			ATAdministrator l_back = new ATAdministrator(ATGuid.NewGuid());
			l_back.CopyMembersFrom(l_user);
			Assert.Equal("ada@example.com", l_back.EMail);
			// The password is not copied back and comes back empty.
			Assert.Equal(string.Empty, l_back.Password);
		}

		[Fact]
		public void HasAnyFlagNeedsOneCommonBit()
		{
			// LoginUsers shares a bit with the combination but none with the call center flag
			// alone, and the empty mask matches nothing.
			Assert.True(ATUserIncludeFlag.LoginUsers.HasAnyFlag(ATUserIncludeFlag.WebUser | ATUserIncludeFlag.CallCenterUser));
			Assert.False(ATUserIncludeFlag.LoginUsers.HasAnyFlag(ATUserIncludeFlag.CallCenterUser));
			Assert.False(ATUserIncludeFlag.AllUsers.HasAnyFlag(ATUserIncludeFlag.Empty));
		}
	}
}
