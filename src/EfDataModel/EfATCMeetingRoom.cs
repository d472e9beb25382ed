/*
 * Entity Framework 6 entity for a meeting room that belongs to exactly one meeting appointment and
 * owns a collection of room members, with optional chat and closing timestamps. OnModelCreating
 * maps the table and key and configures both relationships with cascade delete. As a result,
 * deleting an appointment removes its room, and deleting a room removes its members.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfATCMeetingRoom : IEntityWithGuidKey, IEntityWithLastModifiedDateTime
    {
        public System.Guid ObjectGuid { get; set; }
        public virtual EfATCMeetingAppointment MeetingAppointment { get; set; }
        public virtual ICollection<EfATCMeetingRoomMember> RoomMembers { get; set; }
        public System.Nullable<System.DateTime> MediaIdChat { get; set; }
        public System.Nullable<System.DateTime> ClosedTime { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Created { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Modified { get; set; }
        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfATCMeetingRoom>().ToTable(typeof(EfATCMeetingRoom).Name);
            modelBuilder.Entity<EfATCMeetingRoom>().HasKey(e => new { e.ObjectGuid});
            // This is a required-to-optional one-to-one: a room cannot exist without an
            // appointment, but an appointment may have no room. Map with MapKey is used because
            // the room has no foreign key property of its own.
            modelBuilder.Entity<EfATCMeetingRoom>()
                .HasRequired(a => a.MeetingAppointment)
                .WithOptional(b => b.MeetingRoom)
                .Map(m =>
                {
                    // Names the hidden foreign key column in the room table, so changing this
                    // string changes the column name in the schema.
                    m.MapKey("MeetingAppointment_ObjectGuid");
                })
                .WillCascadeOnDelete(true);
            // One-to-many with a required back-reference from each room member, so removing a room
            // also deletes its EfATCMeetingRoomMember rows.
            modelBuilder.Entity<EfATCMeetingRoom>()
                .HasMany(r => r.RoomMembers)
                .WithRequired(rm => rm.MeetingRoom)
                .WillCascadeOnDelete(true);
        }
    }
}
