/*
 * Maps an endpoint record with a host name, IP, optional port and protocol to its own table, keyed
 * by the integer ID, which EF by convention treats as database-generated.
 */
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfEndPoints
    {
        public int ID { get; set; }
        public bool IsActive { get; set; }
        public string Remarks { get; set; }
        public string HostName { get; set; }
        public string IP { get; set; }
        public int? Port { get; set; }
        public string Protocol { get; set; }
        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfEndPoints>().ToTable("EfEndPoints");
            modelBuilder.Entity<EfEndPoints>().HasKey(ent => ent.ID);
        }
    }
}
