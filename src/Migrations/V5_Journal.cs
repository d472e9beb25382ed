/*
 * Replaces the journal entry's FileGuid column with a required integer ImapId; Down restores
 * FileGuid and drops ImapId.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V5_Journal : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalEntry", "ImapId", c => c.Int(nullable: false));
            // FileGuid values are discarded here, and Down cannot bring them back.
            DropColumn("dbo.EfJournalEntry", "FileGuid");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfJournalEntry", "FileGuid", c => c.Guid(nullable: false));
            DropColumn("dbo.EfJournalEntry", "ImapId");
        }
    }
}
