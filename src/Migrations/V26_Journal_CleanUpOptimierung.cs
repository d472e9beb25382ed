/*
 * Replaces the descending TimeStarted index on EfJournalEntry with one that also carries
 * FkParentGuid and ObjectGuid as non-key columns; Down rebuilds the index without them.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V26_Journal_CleanUpOptimierung : DbMigration
    {
        public override void Up()
        {
            // Dropped first because the new index reuses the name, and with DROP_EXISTING = OFF
            // the CREATE would fail while it exists.
            DropIndex("dbo.EfJournalEntry", "IX_DtTimeStartedDesc");
            // INCLUDE lets queries reading FkParentGuid or ObjectGuid by TimeStarted be answered
            // from the index alone.
            Sql("CREATE NONCLUSTERED INDEX [IX_DtTimeStartedDesc] ON [dbo].[EfJournalEntry] ([TimeStarted] DESC) INCLUDE ([FkParentGuid], [ObjectGuid]) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
        }
        
        public override void Down()
        {
            DropIndex("dbo.EfJournalEntry", "IX_DtTimeStartedDesc");
            Sql("CREATE NONCLUSTERED INDEX [IX_DtTimeStartedDesc] ON [dbo].[EfJournalEntry] ([TimeStarted] DESC) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
        }
    }
}
