/*
 * Entity Framework 6 entity recording, for each user proxy and chat partner, the ID of the last
 * message the partner has confirmed reading. The composite key of FkUserProxyGuid and PartnerGuid
 * allows only one row per pair.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfOneToOnePartnerDataItem
    {
        public System.Guid FkUserProxyGuid { get; set; }
        public EfUserProxy UserProxy { get; set; }

        public System.Guid PartnerGuid { get; set; }

        public byte[] RowVersion { get; set; }

        /// <summary>
        /// the message id, indicating the last confirmed message read by chat partner
        /// </summary>
        public long MessageIdLastReadByChatPartner { get; set; }

        public static void OnModelCreating(System.Data.Entity.DbModelBuilder a_modelBuilder)
        {
            a_modelBuilder.Entity<EfOneToOnePartnerDataItem>().ToTable(typeof(EfOneToOnePartnerDataItem).Name);
            a_modelBuilder.Entity<EfOneToOnePartnerDataItem>().HasKey(e => new { e.FkUserProxyGuid, e.PartnerGuid });

            // IsRowVersion makes this a store-generated concurrency token. An update based on a
            // stale loaded value throws DbUpdateConcurrencyException instead of overwriting the
            // newer data.
            a_modelBuilder.Entity<EfOneToOnePartnerDataItem>()
                .Property(ar => ar.RowVersion)
                .IsRowVersion();
        }
    }
}
