/*
 * Checks lookups that branches and config groups offer: licence counts picked by a product code,
 * template guids picked by a name, and a branch guid read from a distinguished name, both from a
 * literal DN and through a directory object inserted below a branch. The constructor starts
 * TestHost before each test.
 */
using System;

using CALBEREL.Atlas.Container;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Tests.Directory;
using Xunit;

namespace CALBEREL.Atlas.Tests.Container
{
	/// <summary>
	/// Branches and config groups as the container manager hands them out.
	/// </summary>
	public class ContainerTests
	{
		public ContainerTests()
		{
			TestHost.Start();
		}

		[Fact]
		public void BranchLicenceCountsByProductCode()
		{
			ATBranch branch = ATBranch.CreateInstance(ATGuid.NewGuid(), ATGuid.NewGuid(), DateTime.UtcNow);
			branch.LicenseCountVoicemail = 3;
			branch.LicenseCountFaxAssigned = 2;

			// The assertions tie code 27 to the configured voicemail count and 26 to the assigned
			// fax count; a code with no mapping gives 0.
			Assert.Equal(3, branch.GetLicenseContingentConfigured(27));
			Assert.Equal(2, branch.GetLicenseContingentAssigned(26));
			Assert.Equal(0, branch.GetLicenseContingentConfigured(12345));
		}

		[Fact]
		public void ConfigGroupTemplateGuidByName()
		{
			ATConfigGroup group = ATConfigGroup.CreateInstance(ATGuid.NewGuid(), ATGuid.NewGuid(), DateTime.UtcNow);
			ATGuid fax = ATGuid.NewGuid();
			group.GuidFax = fax;
			ATGuid workstation = ATGuid.NewGuid();
			group.GuidWorkstation = workstation;

			Assert.Equal(fax, group.GetTemplateGuid("Fax"));
			Assert.Equal(workstation, group.GetTemplateGuid("Workstation"));
			// The name match is case-sensitive: "fax" finds nothing and yields the empty guid.
			Assert.True(group.GetTemplateGuid("fax").IsEmptyGuid);
		}

		[Fact]
		public void BranchGuidFromDN()
		{
			ATGuid g = ATGuid.NewGuid();

			Assert.Equal(g, ATBranch.GetBranchGuidFromDN("cn=x,ou=Branch " + g + ",o=Organisation"));
			// The guid is taken only from an "ou=Branch <guid>" part under o=Organisation; any
			// other DN gives the empty guid.
			Assert.True(ATBranch.GetBranchGuidFromDN("cn=x,ou=Sales,o=Organisation").IsEmptyGuid);
			Assert.True(ATBranch.GetBranchGuidFromDN("cn=x,ou=Branch " + g + ",o=Elsewhere").IsEmptyGuid);

			// the same through the DN that the directory gives an object below the branch
			ATDirectoryObject branch = ATDirectoryServicesTests.NewObject("branch");
			ATDirectoryServices.InsertObject(ATDirectoryServices.OrganisationRootGuid, "ou=Branch " + g, branch);
			ATDirectoryObject user = ATDirectoryServicesTests.NewObject("user");
			ATDirectoryServices.InsertObject(branch.ObjectGuid, "cn=u", user);
			Assert.Equal(g, ATBranch.GetBranchGuidFromConfigObject(user.ObjectGuid));
		}
	}
}
