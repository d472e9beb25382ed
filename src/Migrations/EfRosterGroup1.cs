/*
 * Adds a required integer TeamContactInfoTextType column to roster groups, and Down drops it with
 * its stored values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfRosterGroup1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfRosterGroup", "TeamContactInfoTextType", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfRosterGroup", "TeamContactInfoTextType");
        }
    }
}
