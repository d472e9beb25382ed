/*
 * Stores a sound's file name, description, change time and raw bytes under a SoundId key. The
 * SoundUsages list is filled from the queue-sound mapping, which cascades, so deleting a sound
 * also removes its queue assignments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfCallCenterSounds
    {
        private DateTime m_ChangeDateUTC;

        public Guid SoundId { get; set; }
        [MaxLength(256)]
        public String FileName { get; set; }
        public String Description { get; set; }

        public DateTime ChangeDate
        {
            // As with the other timestamps, fractional seconds are dropped and the value is tagged
            // UTC without conversion.
            set { m_ChangeDateUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
            get { return m_ChangeDateUTC; }
        }

        public Byte[] Content { get; set; }
        // Legacy for s/4. Atlas has no application
        public int SoundUsage { get; set; }
        // For future changes
        public String Extensions { get; set; }

        public List<EfCallCenterQueueSounds> SoundUsages { get; set; }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterSounds>().ToTable("EfCallCenterSounds");

            modelBuilder.Entity<EfCallCenterSounds>().HasKey(s => s.SoundId);
        }
    }
}
