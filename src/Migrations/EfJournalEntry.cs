/*
 * Adds six columns to the journal entry table on upgrade and drops the same six on downgrade. Down
 * lists them in reverse order, so any column added to Up needs a matching drop there.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfJournalEntry : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalEntry", "FileGuid", c => c.Guid());
            // This column is non-nullable on a table that may already hold rows, so EF6 gives
            // existing rows a default of 0. The same applies to NumberOfPages.
            AddColumn("dbo.EfJournalEntry", "Duration", c => c.Int(nullable: false));
            AddColumn("dbo.EfJournalEntry", "SenderId", c => c.String(maxLength: 450));
            AddColumn("dbo.EfJournalEntry", "NumberOfPages", c => c.Int(nullable: false));
            AddColumn("dbo.EfJournalEntry", "Resolution", c => c.String(maxLength: 450));
            AddColumn("dbo.EfJournalEntry", "Subject", c => c.String(maxLength: 450));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "Subject");
            DropColumn("dbo.EfJournalEntry", "Resolution");
            DropColumn("dbo.EfJournalEntry", "NumberOfPages");
            DropColumn("dbo.EfJournalEntry", "SenderId");
            DropColumn("dbo.EfJournalEntry", "Duration");
            DropColumn("dbo.EfJournalEntry", "FileGuid");
        }
    }
}
