/*
 * Entity Framework 6 entity for a named meeting settings template of a given type, optionally tied
 * to a user. It holds one settings property value for each role: organizer, moderator, internal,
 * external and no role. MaxLength limits Name, IsDefaultJson and UserId to 256 characters; EF uses
 * this for both column size and validation. OnModelCreating maps only the table and key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfATCMeetingSettingsTemplate : IEntityWithGuidKey, IEntityWithLastModifiedDateTime
    {
        public System.Guid ObjectGuid { get; set; }
        [MaxLength(256)]
        public string Name { get; set; }
        public EfATCMeetingSettingsTemplateType Type { get; set; }
        [MaxLength(256)]
        public string IsDefaultJson { get; set; }
        [MaxLength(256)]
        public string UserId { get; set; }
        public EfATCMeetingSettingsProperty Organizer { get; set; }
        public EfATCMeetingSettingsProperty Moderator { get; set; }
        public EfATCMeetingSettingsProperty Internal { get; set; }
        public EfATCMeetingSettingsProperty External { get; set; }
        public EfATCMeetingSettingsProperty NoRole { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Created { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Modified { get; set; }
        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfATCMeetingSettingsTemplate>().ToTable(typeof(EfATCMeetingSettingsTemplate).Name);
            modelBuilder.Entity<EfATCMeetingSettingsTemplate>().HasKey(e => new { e.ObjectGuid});
        }
    }
}
