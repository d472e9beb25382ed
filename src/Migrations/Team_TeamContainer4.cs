/*
 * Adds the required integer column TeamDisplayOptions to EfRosterGroup; Down drops it, losing its
 * stored values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Team_TeamContainer4 : DbMigration
    {
        public override void Up()
        {
            // NOT NULL, so existing rows get the CLR default 0 from the generated column default.
            AddColumn("dbo.EfRosterGroup", "TeamDisplayOptions", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfRosterGroup", "TeamDisplayOptions");
        }
    }
}
