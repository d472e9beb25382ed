/*
 * Maps federation settings to their own table keyed by the integer ID, which EF by convention
 * treats as database-generated. The settings are activation flags, a certificate thumbprint, the
 * FQDN, and the local host name, protocol and port, where the port may be null.
 */
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfFederationSettings
    {
        public int ID { get; set; }

        public bool FederationActivation { get; set; }
        public bool OpenFederationActivation { get; set; }
        public bool StaticRouteActivation { get; set; }
        public string CertificateThumbprint { get; set; }

        public string LocalHost { get; set; }
        public int? LocalHostPort { get; set; }
        public string LocalHostProtocol { get; set; }
        public string FQDN { get; set; }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfFederationSettings>().ToTable("EfFederationSettings");
            modelBuilder.Entity<EfFederationSettings>().HasKey(ent => ent.ID);
        }
    }
}
