/*
 * Maps a call-center queue: its strategy, wait and call limits, notification recipients, and lists
 * of operation times, exclusions, agents, sounds and forwardings. OnModelCreating makes QueueId
 * the key and builds a two-column unique index on ContainerId and Name. It also ties each queue to
 * a required container without cascade delete. The OperationTimes, Agents and Sounds lists are
 * filled from relationships set up in those entities' own mappings, and each of these cascades
 * deletes from the queue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Annotations;
using System.Text;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfCallCenterQueue
    {
        public Guid QueueId { get; set; }

        [Required]
        [MaxLength(256)]
        public String Name { get; set; }

        public String Description { get; set; }

        // Container should not be null, is always given via API
        public Guid ContainerId { get; set; }
        public EfCallCenterContainer Container { get; set; }

        public int Strategy { get; set; }
        public int AnnouncementFrequency { get; set; }
        public String RecordTemplate { get; set; }
        public String TimeBaseScore { get; set; }
        public int MaxWaitTime { get; set; }
        public int MaxWaitTimeNoAgent { get; set; }
        public int MaxMissedCalls { get; set; }

        // deprecated
        public int MaxWaitTimeNoAgentTimeReached { get; set; }

        // s/4 legacy, not longer in use
        public Boolean TierRulesApply { get; set; }
        public int TierRuleWaitSeconds { get; set; }
        public Boolean TierRuleWaitMultiplyLevel { get; set; }
        public Boolean TierRuleNoAgentNoWait { get; set; }

        public int DiscardAbandonedAfter { get; set; }
        public Boolean AbandonedResumeAllowed { get; set; }

        // Not in use
        public Boolean ForwardingOutsideBusinessActive { get; set; }

        // Not in use
        public Boolean ForwardingInsideBusinessActive { get; set; }

        // semikolon separeted list of participants
        public String NotificationRecipients { get; set; }

        // legacy for s/4 doesn't play any role for Atlas, can be false
        public Boolean ContainerUserAsAgent { get; set; }

        // legacy for s/4 doesn't play any role for Atlas, default is 0
        public int PostProcessingTime { get; set; }

        public Guid CnoServiceGuid { get; set; }

        public String Extensions { get; set; }

        /// <summary>
        /// These lists are non-virtual, so EF does not lazy-load them. They stay null unless they
        /// are included in the query or assigned.
        /// </summary>
        public List<EfCallCenterOperationTimes> OperationTimes { get; set; }
        public List<EfCallCenterOperationExclusions> OperationExclusions { get; set; }
        public List<EfCallCenterQueueAgents> Agents { get; set; }

        public List<EfCallCenterQueueSounds> Sounds { get; set; }
        public List<EfCallCenterQueueForwardings> Forwardings { get; set; }

        public String ToLogString()
        {
            StringBuilder tmpSB = new StringBuilder();

            // The first log line joins the Id, Name and Description, printing nulls as "null", and
            // then appends "." plus the ContainerId, for example "Queue Id<guid> Name<name>
            // Description<text>.<container guid>".
            String tmpString = String.Format("Queue Id{0} Name{1} Description{2}", QueueId.ToString(),
                Name == null ? "null" : Name, Description == null ? "null" : Description);
            tmpString = String.Format("{0}.{1}", tmpString, ContainerId.ToString());

            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("Strategy({0}", Strategy);
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("NotificationRecipients({0}", NotificationRecipients == null ? "null" : NotificationRecipients);
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("ContainerUserAsAgent({0}", ContainerUserAsAgent);
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("PostProcessingTime({0}", PostProcessingTime);
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("CnoServiceGuid{0}", CnoServiceGuid.ToString());
            tmpSB.AppendLine(tmpString);

            return tmpSB.ToString();
        }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterQueue>().ToTable("EfCallCenterQueue");

            modelBuilder.Entity<EfCallCenterQueue>().HasKey(e => e.QueueId);
            // Both index attributes use the name CallCenterQueueNameIndex, so EF builds one
            // composite unique index with ContainerId at position 0 and Name at position 1. Names
            // only need to be unique within a container, so two different containers may each have
            // a queue named "Support".
            modelBuilder.Entity<EfCallCenterQueue>().Property(q => q.ContainerId).HasColumnAnnotation("Index", new IndexAnnotation(new IndexAttribute("CallCenterQueueNameIndex", 0) { IsUnique = true }));
            modelBuilder.Entity<EfCallCenterQueue>().Property(q => q.Name).HasColumnAnnotation("Index", new IndexAnnotation(new IndexAttribute("CallCenterQueueNameIndex", 1) { IsUnique = true }));

            // Cascade delete is off here, so a container cannot be deleted while queues still
            // reference it; its queues must be removed first.
            modelBuilder.Entity<EfCallCenterQueue>().HasRequired(q => q.Container)
                .WithMany(co => co.Queues)
                .HasForeignKey(q => q.ContainerId)
                .WillCascadeOnDelete(false);
        }
    }
}
