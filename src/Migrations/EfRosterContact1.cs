/*
 * Replaces the roster contact's string AdapterId with a required Guid RefAdapterId; Down swaps
 * them back.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfRosterContact1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfRosterContact", "RefAdapterId", c => c.Guid(nullable: false));
            // AdapterId values are not copied into RefAdapterId before the drop, and Down does not
            // copy them back either.
            DropColumn("dbo.EfRosterContact", "AdapterId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfRosterContact", "AdapterId", c => c.String(maxLength: 256, unicode: false));
            DropColumn("dbo.EfRosterContact", "RefAdapterId");
        }
    }
}
