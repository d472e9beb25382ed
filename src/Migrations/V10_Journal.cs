/*
 * Clusters the journal entry table on user and start time instead of on its primary key; Down
 * restores the clustered key and the plain TimeStarted index.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V10_Journal : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.EfJournalEntry", "IDX_DtTimeStarted");
            // The key must be dropped and re-added as nonclustered before the new clustered index
            // is built, since a table can hold only one clustered index.
            Sql("ALTER TABLE dbo.EfJournalEntry DROP CONSTRAINT \"PK_dbo.EfJournalEntry\"");
            Sql("ALTER TABLE dbo.EfJournalEntry ADD CONSTRAINT \"PK_dbo.EfJournalEntry\" PRIMARY KEY NONCLUSTERED (ObjectGuid)");
            Sql("CREATE CLUSTERED INDEX CIX_UserGuid_TimeStarted ON dbo.EfJournalEntry (FkUserProxyGuid, TimeStarted DESC)");
        }

        public override void Down()
        {
            DropIndex("dbo.EfJournalEntry", "CIX_UserGuid_TimeStarted");
            Sql("ALTER TABLE dbo.EfJournalEntry DROP CONSTRAINT \"PK_dbo.EfJournalEntry\"");
            Sql("ALTER TABLE dbo.EfJournalEntry ADD CONSTRAINT \"PK_dbo.EfJournalEntry\" PRIMARY KEY (ObjectGuid)");
            CreateIndex("dbo.EfJournalEntry", "TimeStarted", false, "IDX_DtTimeStarted");
        }
    }
}
