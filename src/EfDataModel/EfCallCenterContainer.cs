/*
 * Maps a call-center container entity with Entity Framework. The static OnModelCreating takes
 * effect only when called with the context's model builder: it names the table, makes ContainerId
 * the key, puts a unique index on Name and marks Created as computed by the database. The Queues
 * and Users lists are filled through relationships that the queue and container-user mappings
 * configure. Timestamp setters normalise values into the private UTC fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Annotations;
using System.Text;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfCallCenterContainer
    {
        private DateTime m_CreatedUTC;
        private DateTime m_LastModifiedUTC;

        public Guid ContainerId { get; set; }

        [Required]
        [MaxLength(256)]
        public String Name { get; set; }

        public Boolean IsActive { get; set; }
        
        public Boolean IsActiveAnalytics { get; set; }

        public Boolean IsDirectCallsEnabled { get; set; }

        public DateTime Created
        {
            // Only whole seconds are kept, and the value is tagged UTC without being converted:
            // 10:15:30.750 local time becomes 10:15:30 with Kind Utc, so callers must pass UTC
            // values.
            set { m_CreatedUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
            get { return m_CreatedUTC; }
        }

        [Required]
        public DateTime LastModified
        {
            set { m_LastModifiedUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
            get { return m_LastModifiedUTC; }
        }

        public String LastModifiedByUser { get; set; }

        public Boolean Deleted { get; set; }

        public int DataProtectionLevel { get; set; }

        [MaxLength(256)]
        public String Description { get; set; }

        public String Extensions { get; set; }

        public List<EfCallCenterQueue> Queues { get; set; }
        public List<EfCallCenterContainerUsers> Users { get; set; }

        public String ToLogString()
        {
            StringBuilder tmpSB = new StringBuilder();

            String tmpString = String.Format("Name: {0}", Name == null ? "null" : Name);
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("Created: {0}", Created.ToString());
            tmpSB.AppendLine(tmpString);

            return tmpSB.ToString();
        }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterContainer>().ToTable("EfCallCenterContainer");

            modelBuilder.Entity<EfCallCenterContainer>().HasKey(e => e.ContainerId);
            // Container names must be distinct across the whole table, so a second insert with the
            // same Name is rejected by the database.
            modelBuilder.Entity<EfCallCenterContainer>().Property(co => co.Name)
                .HasColumnAnnotation("Index", new IndexAnnotation(new IndexAttribute("CallCenterContainerNameIndex") { IsUnique = true }));

            // Computed makes EF leave Created out of inserts and updates and read the database
            // value back, so assigning it in code is not stored.
            modelBuilder.Entity<EfCallCenterContainer>().Property(e => e.Created).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);
        }
    }
}
