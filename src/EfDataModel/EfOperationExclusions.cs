/*
 * Entity Framework 6 entity for a named operation exclusion period with optional UTC start and
 * end, an annual flag and an extensions string. Attributes supply the table name, the ID key and a
 * unique index on Name, so two exclusions with the same name cannot both be saved.
 */
using System.ComponentModel.DataAnnotations;

namespace CALBEREL.Atlas.EfDataModel
{
    [System.ComponentModel.DataAnnotations.Schema.Table("EfOperationExclusions")]
    public class EfOperationExclusions
    {
        /// <summary>
        /// Copies every argument as given, including a null extensions value; a_statUTC sets
        /// StartUTC.
        /// </summary>
        public EfOperationExclusions(System.Guid a_ID, string a_name, string a_description, System.DateTime a_statUTC, System.DateTime a_endUTC, bool a_annual, string a_extensions)
        {
            ID = a_ID;
            Name = a_name;
            Description = a_description;
            StartUTC = a_statUTC;
            EndUTC = a_endUTC;
            Annual = a_annual;
            Extensions = a_extensions;
        }

        public EfOperationExclusions()
        {
        }

        [System.ComponentModel.DataAnnotations.Key]
        public System.Guid ID { get; set; }

        /// <summary>
        /// Required rejects null and, by default, empty strings during EF validation, while the
        /// unique index enforces distinct names in the database.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [MaxLength(256)]
        [System.ComponentModel.DataAnnotations.Schema.Index(IsUnique = true)]
        public string Name { get; set; }
        [MaxLength(256)]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an exclusion may be open-ended on either side; nothing here checks that the
        /// start comes before the end.
        /// </summary>
        public System.Nullable<System.DateTime> StartUTC { get; set; }

        public System.Nullable<System.DateTime> EndUTC { get; set; }

        public bool Annual { get; set; }
        
        public string Extensions
        {
            get; set;
        } 

        /// <summary>
        /// Empty because the attributes carry all of the configuration.
        /// </summary>
        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
        }
    }
}
