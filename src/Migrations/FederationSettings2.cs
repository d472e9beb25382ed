/*
 * Adds active and provider fields to EfEndPoints and three activation switches to
 * EfFederationSettings. Down drops exactly those six columns in the reverse order.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FederationSettings2 : DbMigration
    {
        public override void Up()
        {
            // Five of the six columns added here are non-nullable, unlike the columns in the
            // earlier migrations; only Provider accepts null.
            AddColumn("dbo.EfEndPoints", "IsActive", c => c.Boolean(nullable: false));
            AddColumn("dbo.EfEndPoints", "ProviderID", c => c.Int(nullable: false));
            AddColumn("dbo.EfEndPoints", "Provider", c => c.String());
            AddColumn("dbo.EfFederationSettings", "FederationActivation", c => c.Boolean(nullable: false));
            AddColumn("dbo.EfFederationSettings", "OpenFederationActivation", c => c.Boolean(nullable: false));
            AddColumn("dbo.EfFederationSettings", "StaticRouteActivation", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // This Down has to run before the Down in EfEndPoints, which drops the whole table.
            // Entity Framework reverts migrations newest first by Id, which gives that order.
            DropColumn("dbo.EfFederationSettings", "StaticRouteActivation");
            DropColumn("dbo.EfFederationSettings", "OpenFederationActivation");
            DropColumn("dbo.EfFederationSettings", "FederationActivation");
            DropColumn("dbo.EfEndPoints", "Provider");
            DropColumn("dbo.EfEndPoints", "ProviderID");
            DropColumn("dbo.EfEndPoints", "IsActive");
        }
    }
}
