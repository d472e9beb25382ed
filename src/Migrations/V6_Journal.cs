/*
 * Adds an IsNew flag to the journal entry table, dropped again on downgrade.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V6_Journal : DbMigration
    {
        public override void Up()
        {
            // Existing rows get false through the default.
            AddColumn("dbo.EfJournalEntry", "IsNew", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "IsNew");
        }
    }
}
