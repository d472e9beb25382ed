/*
 * Rebuilds the journal tables' keys and indexes with raw SQL. Journal contacts get a clustered
 * primary key and journal entries a nonclustered one. Five entry indexes are recreated with
 * explicit fill factors, and the proxy index gets a composite key with included columns. Each
 * constraint that depends on a key is dropped before that key and restored after it.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V23_Journal_Indexoptimierungen : DbMigration
    {
        public override void Up()
        {
            // CIX_UserGuid_TimeStarted is dropped and not recreated; the other five entry indexes
            // come back at the end.
            DropIndex("dbo.EfJournalEntry", "CIX_UserGuid_TimeStarted");
            DropIndex("dbo.EfJournalEntry", "IX_FkUserProxyGuid");
            DropIndex("dbo.EfJournalEntry", "IX_DtTimeStartedDesc");
            DropIndex("dbo.EfJournalEntry", "IX_FkParentGuid");
            DropIndex("dbo.EfJournalEntry", "IX_FkPartnerJournalContact");
            DropIndex("dbo.EfJournalEntry", "IX_FkPartnerUserContact");
            // The self-referencing foreign key depends on the entry primary key, so it must be
            // dropped before that key can be dropped.
            Sql("ALTER TABLE [dbo].[EfJournalEntry] DROP CONSTRAINT [FK_dbo.EfJournalEntry_dbo.EfJournalEntry_FkParentGuid]");
            Sql("ALTER TABLE [dbo].[EfJournalEntry] DROP CONSTRAINT [PK_dbo.EfJournalEntry]");
            DropIndex("dbo.EfJournalContact", "IDX_RefIdIndex");
            DropIndex("dbo.EfJournalContact", "IX_FkUserProxyGuid");
            // The entry-to-contact foreign key likewise references the contact primary key and
            // must be dropped before that key is replaced.
            Sql("ALTER TABLE [dbo].[EfJournalEntry] DROP CONSTRAINT [FK_dbo.EfJournalEntry_dbo.EfJournalContact_FkPartnerJournalContact]");
            Sql("ALTER TABLE [dbo].[EfJournalContact] DROP CONSTRAINT [PK_dbo.EfJournalContact]");
            // FILLFACTOR 90 leaves about a tenth of each leaf page free, and PAD_INDEX applies the
            // same to intermediate pages.
            Sql("ALTER TABLE [dbo].[EfJournalContact] ADD  CONSTRAINT [PK_dbo.EfJournalContact] PRIMARY KEY CLUSTERED ([ObjectGuid] ASC) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
            // INCLUDE stores RefIdIndex at the leaf level, so lookups by FkUserProxyGuid can read
            // it without touching the table.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_FkUserProxyGuid] ON [dbo].[EfJournalContact] ([FkUserProxyGuid] ASC) INCLUDE ( [RefIdIndex]) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90) ");
            // WITH CHECK validates existing rows against the restored contact key, so an orphaned
            // contact reference makes this statement fail.
            Sql("ALTER TABLE [dbo].[EfJournalEntry]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EfJournalEntry_dbo.EfJournalContact_FkPartnerJournalContact] FOREIGN KEY([FkPartnerJournalContact]) REFERENCES [dbo].[EfJournalContact] ([ObjectGuid])");
            Sql("ALTER TABLE [dbo].[EfJournalEntry] CHECK CONSTRAINT [FK_dbo.EfJournalEntry_dbo.EfJournalContact_FkPartnerJournalContact]");
            // Re-adding the entry key must precede the self-referencing foreign key on the next
            // line, which references ObjectGuid.
            Sql("ALTER TABLE [dbo].[EfJournalEntry] ADD  CONSTRAINT [PK_dbo.EfJournalEntry] PRIMARY KEY NONCLUSTERED ([ObjectGuid] ASC) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
            Sql("ALTER TABLE [dbo].[EfJournalEntry]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EfJournalEntry_dbo.EfJournalEntry_FkParentGuid] FOREIGN KEY([FkParentGuid]) REFERENCES [dbo].[EfJournalEntry] ([ObjectGuid])");
            Sql("ALTER TABLE [dbo].[EfJournalEntry] CHECK CONSTRAINT [FK_dbo.EfJournalEntry_dbo.EfJournalEntry_FkParentGuid]");

            // Keyed on proxy, state and start time descending; the INCLUDE list lets reads of
            // those five columns skip the table lookup.
            Sql("CREATE NONCLUSTERED INDEX [IX_FkUserProxyGuid] ON [dbo].[EfJournalEntry] ([FkUserProxyGuid] ASC, [ComState] ASC, [TimeStarted] DESC) INCLUDE ( [FkParentGuid], [ObjectGuid], [PartnerComId], [SessionId], [ImapId] ) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
            Sql("CREATE NONCLUSTERED INDEX [IX_DtTimeStartedDesc] ON [dbo].[EfJournalEntry] ([TimeStarted] DESC) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
            Sql("CREATE NONCLUSTERED INDEX [IX_FkParentGuid] ON [dbo].[EfJournalEntry] ([FkParentGuid] DESC) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
            Sql("CREATE NONCLUSTERED INDEX [IX_FkPartnerJournalContact] ON [dbo].[EfJournalEntry] ([FkPartnerJournalContact] DESC) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
            Sql("CREATE NONCLUSTERED INDEX [IX_FkPartnerUserContact] ON [dbo].[EfJournalEntry] ([FkPartnerUserContact] DESC ) WITH (PAD_INDEX = ON, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90)");
        }

        /// <summary>
        /// Empty, so rolling back past this migration leaves the rebuilt keys and indexes as they
        /// are.
        /// </summary>
        public override void Down()
        {
        }
    }
}
