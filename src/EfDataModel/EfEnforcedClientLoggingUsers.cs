using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfEnforcedClientLoggingUsers : IEntityWithGuidKey
    {
        public EfEnforcedClientLoggingUsers()
        {
            // Each new instance gets a fresh Guid, so callers need not assign one before adding
            // it.
            ObjectGuid = Guid.NewGuid();
        }

        public System.Guid ObjectGuid { get; set; }

        /// <summary>
        /// Stores the time when user was added to or removed from list 
        /// of enforced logging users.
        /// </summary>
        public System.DateTime StateChanged { get; set; }

        /// <summary>
        /// Stores the state of a user collection.
        /// </summary>
        public EfEnforcedLoggingUserState State { get; set; }

        public static void OnModelCreating(System.Data.Entity.DbModelBuilder a_modelBuilder)
        {
            a_modelBuilder.Entity<EfEnforcedClientLoggingUsers>().ToTable(typeof(EfEnforcedClientLoggingUsers).Name);
            a_modelBuilder.Entity<EfEnforcedClientLoggingUsers>().HasKey(e => new { e.ObjectGuid });

        }
    }
}
