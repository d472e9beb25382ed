using System.Collections.Generic;

using CALBEREL.Atlas.User;
using Xunit;

namespace CALBEREL.Atlas.Tests.User
{
	public class ATUserSerialTests
	{
		[Fact]
		public void MasterDataIsNormalisedWrittenAndCompared()
		{
			// The setters turn null and whitespace-only values into "".
			ATUserSerial l_user = new ATUserSerial(ATGuid.NewGuid(), ATGuid.NewGuid()) { FirstName = "Ada", Email = null, Language = "  " };
			Assert.Equal("", l_user.Email);
			Assert.Equal("", l_user.Language);

			Dictionary<string, string> l_data = new Dictionary<string, string>();
			// An empty Language is written as the fallback "de", and with no photo given md/Photo
			// is written as "".
			l_user.CopyToClientConfigMasterData(l_data, "de", null);
			Assert.Equal("Ada", l_data["md/FirstName"]);
			Assert.Equal("de", l_data["md/Language"]);
			Assert.Equal(l_user.ObjectGuid.ToString(), l_data["md/Guid"]);
			Assert.Equal("", l_data["md/Photo"]);

			ATUserSerial l_copy = ATUserSerial.CopyFrom(l_user);
			// a guid of the same value, not the same object
			l_copy.ObjectGuid = ATGuid.Parse(l_user.ObjectGuid.ToString());
			// Guids are compared by value, so an equal copy reports no change.
			Assert.False(l_user.ClientConfigMasterDataChanged(l_copy));
			l_copy.Country = "Germany";
			Assert.True(l_user.ClientConfigMasterDataChanged(l_copy));
			l_copy.Country = l_user.Country;
			l_copy.City = "Berlin";
			Assert.True(l_user.ClientConfigMasterDataChanged(l_copy));
			// Comparing against null always counts as a change.
			Assert.True(l_user.ClientConfigMasterDataChanged(null));
		}

		[Fact]
		public void AdministratorCopiesItsMembersButNotThePasswordBack()
		{
			ATAdministrator l_admin = new ATAdministrator(ATGuid.NewGuid()) { AccountName = "ada", Password = "secret", EMail = "ada@example.com", AdminRole = ATAdminRoleEnum.Superadmin };
			ATUserSerial l_user = new ATUserSerial(ATGuid.NewGuid(), ATGuid.NewGuid()) { Language = "de" };
			// CopyMembersTo marks the user as admin, clears its Language and copies the password.
			l_admin.CopyMembersTo(l_user);
			Assert.True(l_user.IsAdmin);
			Assert.Equal("", l_user.Language);
			Assert.Equal("secret", l_user.Password);
			Assert.Equal(ATAdminRoleEnum.Superadmin, l_user.AdminRole);

			ATAdministrator l_back = new ATAdministrator(ATGuid.NewGuid());
			l_back.CopyMembersFrom(l_user);
			Assert.Equal("ada@example.com", l_back.EMail);
			// CopyMembersFrom brings the other members back but leaves Password empty.
			Assert.Equal(string.Empty, l_back.Password);
		}

		[Fact]
		public void HasAnyFlagNeedsOneCommonBit()
		{
			// HasAnyFlag needs at least one shared bit. Empty shares none, so it is false even
			// against AllUsers.
			Assert.True(ATUserIncludeFlag.LoginUsers.HasAnyFlag(ATUserIncludeFlag.WebUser | ATUserIncludeFlag.CallCenterUser));
			Assert.False(ATUserIncludeFlag.LoginUsers.HasAnyFlag(ATUserIncludeFlag.CallCenterUser));
			Assert.False(ATUserIncludeFlag.AllUsers.HasAnyFlag(ATUserIncludeFlag.Empty));
		}
	}
}
