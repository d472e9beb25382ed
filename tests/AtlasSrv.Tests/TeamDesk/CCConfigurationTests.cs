/*
 * Tests the call center configuration rules. A container validates each queue it adds and moves
 * the queue's extension values into its properties, and each scheduled exclusion needs a sound in
 * the queue's map. Users and config groups without a role are refused, with a message that names
 * them. Sounds need content and a file name, and a forwarding keeps its target queue only when it
 * forwards to a queue. Week and Exclusion implement the schedule interfaces with just a list of
 * exclusions and a random ID.
 */
using System;
using System.Collections.Generic;

using CALBEREL.Atlas.Container;
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.ScheduleCollection.Public;
using CALBEREL.Atlas.TeamDesk.CallCenter;
using Xunit;

namespace CALBEREL.Atlas.Tests.TeamDesk
{
	public class CCConfigurationTests
	{
		/// <summary>
		/// A week's schedule as the configuration manager hands it in, with its exclusions.
		/// </summary>
		private class Week : IATScheduledWeekConfig
		{
			private readonly List<IATScheduledExclusion> m_exclusions;

			public Week(params IATScheduledExclusion[] a_exclusions)
			{
				m_exclusions = new List<IATScheduledExclusion>(a_exclusions);
			}

			public IReadOnlyList<IATScheduledExclusion> GetExclusions()
			{
				return m_exclusions;
			}
		}

		private class Exclusion : IATScheduledExclusion
		{
			/// <summary>
			/// Each instance gets a new ID, which is the key in the queue's exclusion sound map.
			/// </summary>
			public Guid ID { get; } = Guid.NewGuid();
		}

		private static CCConfigurationQueue CreateQueue(Guid a_containerID)
		{
			// The queue has no scheduled week yet, which AddQueue rejects.
			return new CCConfigurationQueue(Guid.NewGuid(), "Hotline", "", a_containerID, "Support");
		}

		[Fact]
		public void AddQueueValidatesTheQueue()
		{
			CCConfigurationContainer l_container = new CCConfigurationContainer(Guid.NewGuid()) { Name = "Support" };

			CCConfigurationQueue l_queue = CreateQueue(l_container.ID);
			// Adding the queue without a scheduled week throws for the parameter ScheduledWeek,
			// and the queue is not added.
			ArgumentNullException l_missing = Assert.Throws<ArgumentNullException>(() => l_container.AddQueue(l_queue));
			Assert.Equal("ScheduledWeek", l_missing.ParamName);
			Assert.Empty(l_container.Queues);

			l_queue.ScheduledWeek = new Week();
			// After the add, AgentBusy reads 60 and its "0" entry is gone, the empty entry is
			// gone, and AgentNoAnswer set to 5 shows up as the extension "5".
			l_queue.Extensions["AgentBusy"] = "0";
			l_queue.Extensions["Empty"] = "";
			l_queue.AgentNoAnswer = 5;
			l_container.AddQueue(l_queue);
			Assert.Same(l_queue, Assert.Single(l_container.Queues));
			Assert.Equal(60, l_queue.AgentBusy);
			Assert.False(l_queue.Extensions.ContainsKey("AgentBusy"));
			Assert.False(l_queue.Extensions.ContainsKey("Empty"));
			Assert.Equal("5", l_queue.Extensions["AgentNoAnswer"]);
			// The container now passes Validate without throwing.
			l_container.Validate();
		}

		[Fact]
		public void AnExclusionNeedsASound()
		{
			CCConfigurationContainer l_container = new CCConfigurationContainer(Guid.NewGuid()) { Name = "Support" };
			Exclusion l_exclusion = new Exclusion();
			CCConfigurationQueue l_queue = CreateQueue(l_container.ID);
			l_queue.ScheduledWeek = new Week(l_exclusion);
			// An exclusion with no entry in the sound map makes both AddQueue and the lookup throw
			// ArgumentOutOfRangeException.
			Assert.Throws<ArgumentOutOfRangeException>(() => l_container.AddQueue(l_queue));
			Assert.Throws<ArgumentOutOfRangeException>(() => l_queue.GetSoundIdFromExclusionSoundMap(l_exclusion));

			Guid l_sound = Guid.NewGuid();
			// The map is keyed by the exclusion's ID; once it has an entry, the add succeeds and
			// the container lists the exclusion.
			l_queue.ScheduledExclusionsSoundMap[l_exclusion.ID] = l_sound;
			l_container.AddQueue(l_queue);
			Assert.Equal(l_exclusion.ID, Assert.Single(l_container.GetExclusions()).ID);
			Assert.Equal(l_sound, l_queue.GetSoundIdFromExclusionSoundMap(l_exclusion));
		}

		[Fact]
		public void AUserWithoutRoleIsRefused()
		{
			TestHost.Start();
			Guid l_userID = Guid.NewGuid();
			AtlasHostUserManager.AddUser(l_userID, "Ada Lovelace", "en");
			CCConfigurationContainer l_container = new CCConfigurationContainer(Guid.NewGuid()) { Name = "Support" };

			CCConfigurationUser l_user = new CCConfigurationUser(l_userID) { CanBeAssignedAgentRole = false };
			// A user who can't be given the agent role and has no other role is refused with a
			// plain Exception whose message holds the full name from the user manager.
			Exception l_refused = Assert.Throws<Exception>(() => l_container.AddUser(l_user));
			Assert.Contains("Ada Lovelace", l_refused.Message);
			Assert.Empty(l_container.Users);

			// The analyst role alone is enough for the user to be added, but it does not make the
			// user a call center user.
			l_user.HasAnalystRole = true;
			l_container.AddUser(l_user);
			Assert.Single(l_container.Users);
			Assert.False(l_user.IsCallCenterUser);
		}

		[Fact]
		public void AConfigGroupWithoutRoleIsNamedByItsPath()
		{
			TestHost.Start();
			ATConfigGroup l_default = ATConfigGroup.CreateInstance(ATGuid.NewGuid(), ATGuid.NewGuid(), DateTime.UtcNow);
			ATConfigGroup l_sales = ATConfigGroup.CreateInstance(ATGuid.NewGuid(), ATGuid.NewGuid(), DateTime.UtcNow);
			l_sales.ConfigGroupDefault = l_default;
			AtlasHostUserManager.AddConfigGroup(l_default, "Head office");
			AtlasHostUserManager.AddConfigGroup(l_sales, "Head office/Sales");
			CCConfigurationContainer l_container = new CCConfigurationContainer(Guid.NewGuid()) { Name = "Support" };

			// The group that has a default is named in the message as ConfigGroup with its full
			// path; the group set as its default is named as Branch with its own name.
			Exception l_refused = Assert.Throws<Exception>(() => l_container.AddUser(new CCConfigurationUser(l_sales.ObjectGuid) { CanBeAssignedAgentRole = false }));
			Assert.EndsWith("ConfigGroup Head office/Sales", l_refused.Message);
			l_refused = Assert.Throws<Exception>(() => l_container.AddUser(new CCConfigurationUser(l_default.ObjectGuid) { CanBeAssignedAgentRole = false }));
			Assert.EndsWith("Branch Head office", l_refused.Message);
		}

		[Fact]
		public void SoundsNeedContentAndAFileName()
		{
			CCConfigurationQueue l_queue = CreateQueue(Guid.NewGuid());
			// A sound with neither content nor a file name is refused.
			Assert.Throws<ArgumentNullException>(() => l_queue.AddSound(new CCConfigurationSound(Guid.NewGuid())));

			CCConfigurationSound l_sound = new CCConfigurationSound(Guid.NewGuid()) { Content = new byte[0] };
			// With empty content, Validate(true) still fails on FileName, yet AddSound then
			// accepts the same sound.
			Assert.Equal("FileName", Assert.Throws<ArgumentNullException>(() => l_sound.Validate(true)).ParamName);
			l_queue.AddSound(l_sound);
			Assert.Single(l_queue.Sounds);
		}

		[Fact]
		public void AForwardingKeepsItsQueueOnlyForAQueueTarget()
		{
			CCConfigurationQueue l_queue = CreateQueue(Guid.NewGuid());
			Guid l_target = Guid.NewGuid();
			CCConfigurationForwarding l_toNumber = new CCConfigurationForwarding(Guid.NewGuid(), ATCallCenterForwardingTimeType.OutsideBusiness) { TargetType = ATCallCenterForwardingTargetType.Number, TargetNumber = "100", TargetQueue = l_target };
			CCConfigurationForwarding l_toQueue = new CCConfigurationForwarding(Guid.NewGuid(), ATCallCenterForwardingTimeType.OutsideBusiness) { TargetType = ATCallCenterForwardingTargetType.Queue, TargetQueue = l_target };
			// Adding a forwarding to a number clears its TargetQueue to Guid.Empty, while a
			// forwarding to a queue keeps its target.
			l_queue.AddForwarding(l_toNumber);
			l_queue.AddForwarding(l_toQueue);
			Assert.Equal(Guid.Empty, l_toNumber.TargetQueue);
			Assert.Equal(l_target, l_toQueue.TargetQueue);
			Assert.Equal(2, l_queue.Forwardings.Count);
		}
	}
}
