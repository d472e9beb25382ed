/*
 * Entity Framework migration that creates the EfReminder table, keyed by ObjectGuid and linked to
 * an existing EfUserProxy row, and removes the table on rollback.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfReminder : DbMigration
    {
        public override void Up()
        {
            // Created is filled by the server with GETUTCDATE() when an insert omits it, and
            // Version is a rowversion the database changes on every update, usable for optimistic
            // concurrency checks.
            CreateTable(
                "dbo.EfReminder",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        FkUserProxyGuid = c.Guid(nullable: false),
                        Created = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                        Timestamp = c.DateTime(),
                        BroadcasterGuid = c.String(),
                        Display = c.String(),
                        SeriesStart = c.DateTime(),
                        SeriesEnd = c.DateTime(),
                        Occurrence = c.Guid(),
                        Content = c.String(maxLength: 4000),
                        MeetingUri = c.String(maxLength: 256),
                        MeetingPin = c.String(maxLength: 256),
                        MeetingId = c.String(maxLength: 256),
                        State = c.String(maxLength: 256),
                        Version = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfUserProxy", t => t.FkUserProxyGuid)
                .Index(t => t.FkUserProxyGuid);
            
        }
        
        public override void Down()
        {
            // Down undoes Up in dependency order: the foreign key and its index are dropped first
            // so the table can then be dropped.
            DropForeignKey("dbo.EfReminder", "FkUserProxyGuid", "dbo.EfUserProxy");
            DropIndex("dbo.EfReminder", new[] { "FkUserProxyGuid" });
            DropTable("dbo.EfReminder");
        }
    }
}
