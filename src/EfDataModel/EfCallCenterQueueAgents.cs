/*
 * Maps which container user serves as an agent on which queue, with a level and a priority. The
 * key of ContainerId, UserId and QueueId allows one row per user per queue. Two required
 * relationships attach the row to its queue and to the container-user row through the composite
 * (ContainerId, UserId) foreign key. Deleting either the queue or the container user deletes the
 * agent row.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
    // Container users as agents of one queue
    public class EfCallCenterQueueAgents
    {
        public Guid ContainerId { get; set; }
        public Guid UserId { get; set; }
        // Navigation property deklaration ContainerUser
        // allows to get the Level when this class
        // is exported via CallCenterExportService
        public EfCallCenterContainerUsers ContainerUser { get; set; }

        public Guid QueueId { get; set; }
        public EfCallCenterQueue Queue { get; set; }

        public int AgentLevel { get; set; }
        public int AgentPriority { get; set; }
        public String Extensions { get; set; }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterQueueAgents>().ToTable("EfCallCenterQueueAgents");

            modelBuilder.Entity<EfCallCenterQueueAgents>().HasKey(q => new {q.ContainerId, q.UserId, q.QueueId});
            // Required,s.o. https://stackoverflow.com/questions/13242670/mapping-non-primary-key-column
            modelBuilder.Entity<EfCallCenterQueueAgents>().HasRequired(ag => ag.Queue)
                .WithMany(q => q.Agents)
                .HasForeignKey(ag => ag.QueueId)
                .WillCascadeOnDelete(true);

            // The member order of the anonymous type must follow the container-user key order,
            // ContainerId then UserId, so that EF pairs the columns correctly.
            modelBuilder.Entity<EfCallCenterQueueAgents>().HasRequired(qa => qa.ContainerUser)
                .WithMany(cu => cu.Agents)
                .HasForeignKey(ag => new { ag.ContainerId, ag.UserId })
                .WillCascadeOnDelete(true);
        }
    }
}
