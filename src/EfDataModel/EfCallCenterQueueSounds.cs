using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
    // Sounds of Queues
    public class EfCallCenterQueueSounds
    {
        // Eventually Queue
        public Guid QueueId { get; set; }
        /// <summary>
        /// Key includes Usage, so one sound may serve one queue in several usages but not twice in
        /// the same usage.
        /// </summary>
        public Guid SoundId { get; set; }
        
        // Depends on Stratey, e.g. Music on HOLD, ANNOUNCEMENT, ETC.
        public int Usage { get; set; }
        
        // Not in use
        public String Extensions { get; set; }

        // For conversion to Dto it is not loaded into shared dto
        // The file can be loaded separetly
        public EfCallCenterQueue Queue { get; set; }
        public EfCallCenterSounds Sound { get; set; }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterQueueSounds>().ToTable("EfCallCenterQueueSounds");

            modelBuilder.Entity<EfCallCenterQueueSounds>().HasKey(q => new {q.QueueId, q.SoundId, q.Usage});
            // Removing the queue removes its sound assignments.
            modelBuilder.Entity<EfCallCenterQueueSounds>().HasRequired(ag => ag.Queue)
                .WithMany(q => q.Sounds)
                .HasForeignKey(ag => ag.QueueId)
                .WillCascadeOnDelete(true);

            // Deleting a sound removes every queue assignment that uses it.
            modelBuilder.Entity<EfCallCenterQueueSounds>().HasRequired(qs => qs.Sound)
                .WithMany(s=>s.SoundUsages)
                .HasForeignKey(qs => qs.SoundId)
                .WillCascadeOnDelete(true);
        }

    }
}
