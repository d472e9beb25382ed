using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{

    /// <summary>
    /// The root of a meeting. Members and appointments cannot exist without it.
    /// </summary>
    public class EfATCMeetingContainer : IEntityWithGuidKey, IEntityWithLastModifiedDateTime
    {
        #region Public properties
        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfATCMeetingContainer>().ToTable("EfATCMeetingContainer");
            modelBuilder.Entity<EfATCMeetingContainer>().HasKey(e => new { e.ObjectGuid });

            // Deleting a container deletes all its members in the database.
            modelBuilder.Entity<EfATCMeetingContainer>()
                .HasMany<EfATCMeetingMember>(c => c.Members)
                .WithRequired(m => m.MeetingContainer)
                .WillCascadeOnDelete(true);

            // Deleting a container also deletes all its appointments. Its access row is not
            // cascaded, as the access mapping shows.
            modelBuilder.Entity<EfATCMeetingContainer>()
                .HasMany<EfATCMeetingAppointment>(c => c.Appointments)
                .WithRequired(a => a.MeetingContainer)
                .WillCascadeOnDelete(true);
        }

        #endregion

        /// <summary>
        /// Internal  id and likely the Outlook EntryID
        /// </summary>
        public Guid ObjectGuid { get; set; }

        /// <summary>
        /// Appointments
        /// </summary>
        public virtual ICollection<EfATCMeetingAppointment> Appointments { get; set; }

        /// <summary>
        /// Guests
        /// </summary>
        public virtual ICollection<EfATCMeetingMember> Members { get; set; }

        /// <summary>
        /// Access
        /// </summary>
        public virtual EfATCMeetingAccess Access { get; set; }

        /// <summary>
        /// Setting for the meeting 
        /// </summary>
        public string Settings { get; set; }

        /// <summary>
        /// Default setting for the meeting 
        /// </summary>
        public string DefaultSettings { get; set; }

        /// <summary>
        /// The meeting subject
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// The meeting origin
        /// </summary>
        public EfATCMeetingOrigin Origin { get; set; }

        /// <summary>
        /// Record created
        /// </summary>
        [Required]
        public DateTime Created { get; set; }

        /// <summary>
        /// Record last modified
        /// </summary>
        [Required]
        public DateTime Modified { get; set; }
    }
}
