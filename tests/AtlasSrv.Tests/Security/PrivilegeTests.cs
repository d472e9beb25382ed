/*
 * The assembly attributes declare a privilege at bit index 3, a well-known user and a well-known
 * group. The tests register this assembly with the security manager singleton and read them back.
 * They also check how privilege bits parse from and print to text.
 */
using CALBEREL.Atlas.Security;
using Xunit;

[assembly: ATPrivilege("P1", 3)]
[assembly: ATWellknownUser("TestUser", "10000001-0000-0000-c000-000000000046", false)]
[assembly: ATWellknownGroup("TestGroup", "10000002-0000-0000-c000-000000000046", false)]

namespace CALBEREL.Atlas.Tests.Security
{
	public class PrivilegeTests
	{
		[Fact]
		public void PrivilegeBitsParseAndPrint()
		{
			// Parse fills the missing positions with zeros up to 64 characters, so "101" prints
			// followed by 61 zeros.
			Assert.Equal("101" + new string('0', 61), ATPrivilegeBits.Parse("101").ToString());
			Assert.True(ATPrivilegeBits.Parse("101").HasPrivilege(ATPrivilegeBits.Parse("001")));
			// Index 1 is set in "01" but clear in "101", so the check fails; index 2 of "001" is
			// set in both, so the line above passes.
			Assert.False(ATPrivilegeBits.Parse("101").HasPrivilege(ATPrivilegeBits.Parse("01")));
		}

		[Fact]
		public void AssemblyAttributesRegisterPrivilegesUsersAndGroups()
		{
			ATSecurityManager l_manager = ATSecurityManager.Instance;
			l_manager.RegisterAssembly(typeof(PrivilegeTests).Assembly);

			Assert.Equal(3, l_manager.GetPrivilegeAttr("P1").Index);
			ATPrivilegeBits l_bits = ATPrivilegeBits.BuildPrivilegeBits(new[] { "P1" });
			Assert.True(l_bits[3]);
			Assert.False(l_bits[0]);
			// A name that was never registered sets no bit.
			Assert.True(ATPrivilegeBits.BuildPrivilegeBits(new[] { "unknown" }).IsEmpty());

			Assert.Equal(new ATGuid("10000001-0000-0000-c000-000000000046"), l_manager.GetWellknownGuid("TestUser"));
			Assert.Equal(new ATGuid("10000002-0000-0000-c000-000000000046"), l_manager.GetWellknownGuid("TestGroup"));
			// An unknown name gives ATGuid.Empty instead of throwing.
			Assert.Equal(ATGuid.Empty, l_manager.GetWellknownGuid("nope"));
		}
	}
}
