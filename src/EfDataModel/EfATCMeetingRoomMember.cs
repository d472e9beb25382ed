/*
 * Entity Framework 6 entity linking a meeting room to one meeting member, with timestamps. The
 * room side of the link is configured in the room's mapping. OnModelCreating here adds only the
 * table, the key and the required link to the member.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfATCMeetingRoomMember : IEntityWithGuidKey, IEntityWithLastModifiedDateTime
    {
        public System.Guid ObjectGuid { get; set; }
        public virtual EfATCMeetingRoom MeetingRoom { get; set; }
        /// <summary>
        /// Not virtual, so EF6 cannot lazy-load it; it must be loaded explicitly or with Include.
        /// </summary>
        public EfATCMeetingMember AttachedMember { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Created { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Modified { get; set; }
        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfATCMeetingRoomMember>().ToTable(typeof(EfATCMeetingRoomMember).Name);
            modelBuilder.Entity<EfATCMeetingRoomMember>().HasKey(e => new { e.ObjectGuid});

            // WithMany() without a navigation leaves the member with no collection of its room
            // entries. Cascade is off, so a member that is still referenced here cannot be deleted
            // until these rows are removed.
            modelBuilder.Entity<EfATCMeetingRoomMember>()
                 .HasRequired(mrm => mrm.AttachedMember)
                .WithMany()
                .WillCascadeOnDelete(false);
        }
    }
}
