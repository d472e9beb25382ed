/*
 * Moves the journal entry table's non-unique index from DtCreated to TimeStarted; Down moves it
 * back.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V9_Journal : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.EfJournalEntry", "IDX_DtCreated");
            // V10_Journal drops and recreates this index by name, so the two names must match.
            CreateIndex("dbo.EfJournalEntry", "TimeStarted", false, "IDX_DtTimeStarted");
        }
        
        public override void Down()
        {
            DropIndex("dbo.EfJournalEntry", "IDX_DtTimeStarted");
            CreateIndex("dbo.EfJournalEntry", "DtCreated", false, "IDX_DtCreated");
        }
    }
}
