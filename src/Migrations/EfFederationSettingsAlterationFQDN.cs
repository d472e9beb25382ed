/*
 * Adds a string FQDN column to dbo.EfFederationSettings on upgrade and removes it on downgrade;
 * the designer half supplies the migration Id.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfFederationSettingsAlterationFQDN : DbMigration
    {
        public override void Up()
        {
            // No maxLength is given, and the column is nullable by default, so existing rows get
            // null.
            AddColumn("dbo.EfFederationSettings", "FQDN", c => c.String());
        }
        
        public override void Down()
        {
            // Any FQDN values stored since Up ran are lost.
            DropColumn("dbo.EfFederationSettings", "FQDN");
        }
    }
}
