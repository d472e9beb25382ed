using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
    /// <summary>
    /// One occurrence or appointment of a meeting container. Each one must belong to a container,
    /// and is deleted with it.
    /// </summary>
    public class EfATCMeetingAppointment : IEntityWithGuidKey, IEntityWithLastModifiedDateTime
    {
        #region Public properties
        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfATCMeetingAppointment>().ToTable("EfATCMeetingAppointment");
            // No database-generated option is set, so with a guid key Entity Framework's
            // convention treats ObjectGuid as database-generated identity.
            modelBuilder.Entity<EfATCMeetingAppointment>().HasKey(e => new { e.ObjectGuid });
        }
        #endregion

        /// <summary>
        /// Internal  id and likely the Outlook EntryID
        /// </summary>
        public Guid ObjectGuid { get; set; }

        public virtual EfATCMeetingContainer MeetingContainer { get; set; }

        /// <summary>
        /// An optional link. It is not configured here, so Entity Framework conventions decide its
        /// foreign key and delete behaviour.
        /// </summary>
        public virtual EfATCMeetingRoom MeetingRoom { get; set; }

        /// <summary>
        /// Setting for the meeting 
        /// </summary>
        [Column(TypeName = "nvarchar(MAX)")]
        public string MeetingSettings { get; set; }

        /// <summary>
        /// The appointment type
        /// </summary>
        public EfATCMeetingAppointmentType Type { get; set; }

        /// <summary>
        /// Origin of the appointment
        /// </summary>
        public EfATCMeetingAppointmentOrigin Origin { get; set; }

        /// <summary>
        /// The meeting subject
        /// </summary>
        [Column(TypeName = "nvarchar(MAX)")]
        public string Subject { get; set; }

        /// <summary>
        /// The meeting start time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// The meeting end time
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// The original start time for a recurring pattern.
        /// </summary>
        public DateTime OriginalStartTime { get; set; }

        /// <summary>
        /// The state of the occurance.
        /// </summary>
        public EfATCMeetingAppointmentState State { get; set; }

        /// <summary>
        /// Overrides for the occurance.
        /// </summary>
        [Column(TypeName = "varchar(MAX)")]
        public string OverrideMembers { get; set; }

        /// <summary>
        /// Record created
        /// </summary>
        [Required]
        public DateTime Created { get; set; }

        /// <summary>
        /// Created and Modified are required DateTime values. An unset value stays at
        /// DateTime.MinValue, which a SQL Server datetime column cannot hold.
        /// </summary>
        [Required]
        public DateTime Modified { get; set; }
    }
}
