/*
 * Adds a required long MessageId to journal entries and changes SessionId to datetime2 with
 * millisecond precision; Down drops only MessageId, leaving SessionId's new type in place.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V20_Journal_ChatMessageId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalEntry", "MessageId", c => c.Long(nullable: false));
            Sql("ALTER TABLE [dbo].[EfJournalEntry] ALTER column [SessionId] datetime2(3)");
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "MessageId");
        }
    }
}
