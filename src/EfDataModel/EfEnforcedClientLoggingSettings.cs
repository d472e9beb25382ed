/*
 * Entity Framework 6 entity holding a log directory path under a Guid key. The constructor assigns
 * a fresh Guid to each new instance, so callers need not set ObjectGuid, and EF overwrites it with
 * the stored value when loading rows. OnModelCreating maps the table and key.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfEnforcedClientLoggingSettings : IEntityWithGuidKey
    {
        public EfEnforcedClientLoggingSettings()
        {
            ObjectGuid = Guid.NewGuid();
        }

        public System.Guid ObjectGuid { get; set; }

        /// <summary>
        /// Stores the path of the log directory.
        /// </summary>
        public string LogDirectoryPath { get; set; }

        public static void OnModelCreating(System.Data.Entity.DbModelBuilder a_modelBuilder)
        {
            a_modelBuilder.Entity<EfEnforcedClientLoggingSettings>().ToTable(typeof(EfEnforcedClientLoggingSettings).Name);
            a_modelBuilder.Entity<EfEnforcedClientLoggingSettings>().HasKey(e => new { e.ObjectGuid });

        }
    }
}
