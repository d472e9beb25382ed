/*
 * Adds an AdapterId column to the roster contact table on upgrade and drops it on downgrade.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfRosterContact : DbMigration
    {
        public override void Up()
        {
            // Non-Unicode text of up to 256 characters.
            AddColumn("dbo.EfRosterContact", "AdapterId", c => c.String(maxLength: 256, unicode: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfRosterContact", "AdapterId");
        }
    }
}
