/*
 * Creates two tables that are each keyed by UserId, which is also a foreign key to
 * dbo.EfUserProxy, and Down drops them again. Because the primary key is the user id itself, each
 * user proxy row has at most one row in each table. cascadeDelete removes those rows when the
 * matching user proxy row is deleted.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfUserPushNotificationSchedule : DbMigration
    {
        public override void Up()
        {
            // VersionTimestamp is the only nullable column in either table.
            CreateTable(
                "dbo.EfUserPushNotificationDoNotDisturbUntil",
                c => new
                    {
                        UserId = c.Guid(nullable: false),
                        VersionTimestamp = c.DateTime(),
                        Created = c.DateTime(nullable: false),
                        Modified = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.UserId)
                .ForeignKey("dbo.EfUserProxy", t => t.UserId, cascadeDelete: true)
                .Index(t => t.UserId);
            
            // ActiveFromSeconds, ActiveToSeconds and DbTimezone are plain non-nullable ints, and
            // no range check is placed on them here.
            CreateTable(
                "dbo.EfUserPushNotificationSchedule",
                c => new
                    {
                        UserId = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        ActiveFromSeconds = c.Int(nullable: false),
                        ActiveToSeconds = c.Int(nullable: false),
                        DbTimezone = c.Int(nullable: false),
                        DstOnlyOnWorkdays = c.Boolean(nullable: false),
                        Modified = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.UserId)
                .ForeignKey("dbo.EfUserProxy", t => t.UserId, cascadeDelete: true)
                .Index(t => t.UserId);
            
        }
        
        /// <summary>
        /// Foreign keys and indexes are removed first and the tables last, which undoes Up in
        /// reverse order.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.EfUserPushNotificationSchedule", "UserId", "dbo.EfUserProxy");
            DropForeignKey("dbo.EfUserPushNotificationDoNotDisturbUntil", "UserId", "dbo.EfUserProxy");
            DropIndex("dbo.EfUserPushNotificationSchedule", new[] { "UserId" });
            DropIndex("dbo.EfUserPushNotificationDoNotDisturbUntil", new[] { "UserId" });
            // Neither table references the other, so either one can be dropped first.
            DropTable("dbo.EfUserPushNotificationSchedule");
            DropTable("dbo.EfUserPushNotificationDoNotDisturbUntil");
        }
    }
}
