/*
 * Bounds two journal entry string columns and adds a descending index on TimeStarted; Down
 * reverses both.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V18_Journal_Optimierung_TimeStartedIndex : DbMigration
    {
        public override void Up()
        {
            // Up fails if any stored value is longer than the new length; Down restores unbounded
            // strings.
            AlterColumn("dbo.EfJournalEntry", "CurrentSourcePriority", c => c.String(maxLength: 20, fixedLength: false));
            AlterColumn("dbo.EfJournalEntry", "ClientSearchIds", c => c.String(maxLength: 8000, fixedLength: false));
            // The name IX_DtTimeStartedDesc must match the DropIndex in Down, and V23 later drops
            // and rebuilds it under the same name.
            Sql("CREATE NONCLUSTERED INDEX IX_DtTimeStartedDesc ON dbo.EfJournalEntry (TimeStarted DESC)");
        }
        
        public override void Down()
        {
            AlterColumn("dbo.EfJournalEntry", "ClientSearchIds", c => c.String(fixedLength: false));
            AlterColumn("dbo.EfJournalEntry", "CurrentSourcePriority", c => c.String(fixedLength: false));
            DropIndex("dbo.EfJournalEntry", "IX_DtTimeStartedDesc");
        }
    }
}
