/*
 * Entity Framework 6 entity for one member of a meeting container. It holds the user identity,
 * role, origin, capability and flag values, and creation and modification timestamps. Contact
 * details are flattened into separate ContactInfo_ string columns. When called with the model
 * builder, OnModelCreating maps the entity to a table named after the class, keyed by ObjectGuid.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfATCMeetingMember : IEntityWithGuidKey, IEntityWithLastModifiedDateTime
    {
        public System.Guid ObjectGuid { get; set; }
        public virtual EfATCMeetingContainer MeetingContainer { get; set; }
        public string UserId { get; set; }
        public string DisplayName { get; set; }
        public EfATCMeetingMemberRole Role { get; set; }
        public EfATCMeetingMemberOrigin Origin { get; set; }
        public EfATCMeetingCaps Caps { get; set; }
        public EfATCMeetingMemberFlags Flags { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Created { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Modified { get; set; }
        public string MemberAccess_MemberPin { get; set; }
        public string ContactInfo_DisplayName { get; set; }
        public string ContactInfo_Company { get; set; }
        public string ContactInfo_ContactDN { get; set; }
        public string ContactInfo_IMAddress { get; set; }
        public string ContactInfo_EMailAddresses { get; set; }
        public string ContactInfo_TelephoneNumbers { get; set; }
        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            // typeof(...).Name gives the class name without its namespace, so the table is named
            // EfATCMeetingMember, and renaming the class also renames the table.
            modelBuilder.Entity<EfATCMeetingMember>().ToTable(typeof(EfATCMeetingMember).Name);
            // An anonymous type with one member gives a single-column key on ObjectGuid.
            modelBuilder.Entity<EfATCMeetingMember>().HasKey(e => new { e.ObjectGuid});
        }
    }
}
