namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EFEndPoints_Remkars_Protocol : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfEndPoints", "Remarks", c => c.String());
            AddColumn("dbo.EfEndPoints", "Protocol", c => c.String());
            AddColumn("dbo.EfFederationSettings", "LocalHostProtocol", c => c.String());
            DropColumn("dbo.EfEndPoints", "ProviderID");
            DropColumn("dbo.EfEndPoints", "Provider");
            DropColumn("dbo.EfEndPoints", "Portocol");
            DropColumn("dbo.EfFederationSettings", "LocalHostPortocol");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfFederationSettings", "LocalHostPortocol", c => c.String());
            AddColumn("dbo.EfEndPoints", "Portocol", c => c.String());
            AddColumn("dbo.EfEndPoints", "Provider", c => c.String());
            AddColumn("dbo.EfEndPoints", "ProviderID", c => c.Int(nullable: false));
            DropColumn("dbo.EfFederationSettings", "LocalHostProtocol");
            DropColumn("dbo.EfEndPoints", "Protocol");
            DropColumn("dbo.EfEndPoints", "Remarks");
        }
    }
}
