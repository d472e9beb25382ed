/*
 * Entity Framework 6 entity for a registered API client. It stores a name, description, allowed
 * scopes, a unique client ID and a stored secret hash, plus active and soft-delete flags with
 * their timestamps. Attributes limit string lengths and require non-empty values, while
 * OnModelCreating maps the table, the key and how the key is generated.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfRegisteredApiClients
    {
        public EfRegisteredApiClients()
        {

        }


        public System.Guid Id { get; set; }

        [MaxLength(256), Required(AllowEmptyStrings = false)]
        public string ClientName { get; set; }

        [MaxLength(1024)]
        public string Description { get; set; }

        [MaxLength(256), Required(AllowEmptyStrings = false)]
        public string AllowedScopes { get; set; }

        /// <summary>
        /// The named unique index makes the database reject a second client with the same ClientId.
        /// </summary>
        [MaxLength(256), Required(AllowEmptyStrings = false)]
        [Index("IDX_ClientId", IsUnique = true)]
        public string ClientId { get; set; }

        [MaxLength(256), Required(AllowEmptyStrings = false)]
        public string ClientSecretHash { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Deletion is recorded as a flag plus DeletedAt instead of removing the row. Because the
        /// index has no filter, a deleted client's ClientId remains taken.
        /// </summary>
        public bool IsDeleted { get; set; }

        public System.DateTime CreatedAt { get; set; }

        public System.DateTime? LastActivatedOrDeactivatedAt { get; set; }

        public System.DateTime? DeletedAt { get; set; }

        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfRegisteredApiClients>().ToTable(typeof(EfRegisteredApiClients).Name);
            modelBuilder.Entity<EfRegisteredApiClients>().HasKey(e => new { e.Id });
            // Marks the Guid key as store-generated, so EF leaves Id out of inserts and reads back
            // the value the database produces.
            modelBuilder.Entity<EfRegisteredApiClients>()
                .Property(ent => ent.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
        }
    }
}
