/*
 * Checks that a role holder collector keeps one holder per role name and marks holders New,
 * Modified and Deleted as they are added, updated and removed. Adding a holder built with a guid
 * and a guid list throws ATException. Right name lists must survive a round trip through their
 * binary string form.
 */
using System.Collections;
using System.Runtime.Serialization;

using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Role;
using CALBEREL.Atlas.Serialisation;
using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	public class RoleTests
	{
		[Fact]
		public void RoleHoldersAreKeptByRoleName()
		{
			ATRoleSerial l_role = new ATRoleSerial(ATGuid.NewGuid(), "Assistant", new ATSearchListString { "Read" });
			ATRoleHolderCollectorSerial l_collector = new ATRoleHolderCollectorSerial(ATGuid.NewGuid(), ATGuid.NewGuid(), new Hashtable());
			ATRoleHolderSerial l_holder = new ATRoleHolderSerial(l_role, "MyAssistants", "My assistants", "");

			l_collector.AddRoleHolder(l_holder);
			Assert.Same(l_holder, l_collector.GetRoleHolder("Assistant"));
			Assert.Same(l_holder, l_collector.GetRoleHolder(l_role));
			Assert.Equal(ATRoleHolderSerial.enumState.New, l_holder.State);
			Assert.True(l_role.Contains("Read"));

			// A second holder for the same role is ignored: the first one stays and the count
			// stays at 1.
			l_collector.AddRoleHolder(new ATRoleHolderSerial(l_role, "Others", "Others", ""));
			Assert.Same(l_holder, l_collector.GetRoleHolder("Assistant"));
			Assert.Equal(1, l_collector.GetAllRoleHolders().Count);

			l_collector.UpdateRoleHolder(l_holder);
			Assert.Equal(ATRoleHolderSerial.enumState.Modified, l_holder.State);
			l_collector.RemoveRoleHolder(l_holder);
			// Removal keeps the holder in the collector marked Deleted, so the lookup by role name
			// still finds it.
			Assert.Equal(ATRoleHolderSerial.enumState.Deleted, l_collector.GetRoleHolder("Assistant").State);

			Assert.Throws<ATException>(() => l_collector.AddRoleHolder(new ATRoleHolderSerial(ATGuid.NewGuid(), l_role, "Stored", "Stored", "", new ATSearchListGuid())));
		}

		[Fact]
		public void RightNameListsParseFromTheirBinaryString()
		{
			// An empty string parses to an empty list.
			Assert.Empty(ATRoleListRightNames.Parse(""));
			ATRoleListRightNames l_names = new ATRoleListRightNames { "Read", "Write" };
			string l_text = ATSerialisationServices.ToBinaryString(l_names, default(StreamingContext));
			Assert.Equal(new[] { "Read", "Write" }, ATRoleListRightNames.Parse(l_text));
			// Text serialised from another list type parses to an empty list instead of throwing.
			Assert.Empty(ATRoleListRightNames.Parse(ATSerialisationServices.ToBinaryString(new ATSearchListString { "Read" }, default(StreamingContext))));
		}
	}
}
