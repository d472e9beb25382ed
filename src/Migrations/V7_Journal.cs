/*
 * Adds a required Guid RefAdapterId column to the journal contact table on upgrade; Down drops it
 * along with its values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V7_Journal : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalContact", "RefAdapterId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalContact", "RefAdapterId");
        }
    }
}
