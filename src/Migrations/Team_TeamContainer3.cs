/*
 * Adds the nullable string columns HiddenServerGroupsInContact and HiddenServerGroupsInTeamPanel
 * to EfUserProxy; Down drops them in reverse order.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Team_TeamContainer3 : DbMigration
    {
        public override void Up()
        {
            // String() without a length gives an unlimited-length nullable column, so existing
            // rows hold NULL.
            AddColumn("dbo.EfUserProxy", "HiddenServerGroupsInContact", c => c.String());
            AddColumn("dbo.EfUserProxy", "HiddenServerGroupsInTeamPanel", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserProxy", "HiddenServerGroupsInTeamPanel");
            DropColumn("dbo.EfUserProxy", "HiddenServerGroupsInContact");
        }
    }
}
