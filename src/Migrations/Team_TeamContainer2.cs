/*
 * Adds a required Guid column and a nullable binary column to EfRosterGroup, and Down drops them
 * in reverse order.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Team_TeamContainer2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfRosterGroup", "ViewReference", c => c.Guid(nullable: false));
            AddColumn("dbo.EfRosterGroup", "ContactOrderInfo", c => c.Binary());
        }
        
        public override void Down()
        {
            // Dropping ContactOrderInfo and ViewReference discards the data held in them.
            DropColumn("dbo.EfRosterGroup", "ContactOrderInfo");
            DropColumn("dbo.EfRosterGroup", "ViewReference");
        }
    }
}
