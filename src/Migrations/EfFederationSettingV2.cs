/*
 * Removes five columns from EfFederationSettings when migrating forward and re-creates them on
 * rollback.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfFederationSettingV2 : DbMigration
    {
        public override void Up()
        {
            // Dropping these columns discards the values they held, because nothing copies them
            // elsewhere first.
            DropColumn("dbo.EfFederationSettings", "CertificatePassword");
            DropColumn("dbo.EfFederationSettings", "RemoteHostName");
            DropColumn("dbo.EfFederationSettings", "RemoteHostIP");
            DropColumn("dbo.EfFederationSettings", "RemoteHostPort");
            DropColumn("dbo.EfFederationSettings", "RemoteHostPortocol");
        }
        
        public override void Down()
        {
            // Columns are re-added in the reverse order of Up and all are nullable. Rolled-back
            // rows therefore hold null in each, and the dropped values are not restored.
            AddColumn("dbo.EfFederationSettings", "RemoteHostPortocol", c => c.String());
            AddColumn("dbo.EfFederationSettings", "RemoteHostPort", c => c.Int());
            AddColumn("dbo.EfFederationSettings", "RemoteHostIP", c => c.String());
            AddColumn("dbo.EfFederationSettings", "RemoteHostName", c => c.String());
            AddColumn("dbo.EfFederationSettings", "CertificatePassword", c => c.String());
        }
    }
}
