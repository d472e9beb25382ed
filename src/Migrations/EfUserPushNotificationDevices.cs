/*
 * Creates a table of push notification subscriptions for each user proxy. On downgrade, the table
 * is removed after its foreign key and index.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfUserPushNotificationDevices : DbMigration
    {
        public override void Up()
        {
            // The composite key lets one user hold several subscriptions on the same platform but
            // rejects a repeated triple. Its width, 16 + 4 + 512 = 532 bytes, fits SQL Server's
            // 900-byte key limit. Deleting a proxy cascades to its rows.
            CreateTable(
                "dbo.EfUserPushNotificationDevices",
                c => new
                    {
                        UserId = c.Guid(nullable: false),
                        Platform = c.Int(nullable: false),
                        SubscriptionId = c.String(nullable: false, maxLength: 256),
                        LastSubscriptionChanged = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                    })
                .PrimaryKey(t => new { t.UserId, t.Platform, t.SubscriptionId })
                .ForeignKey("dbo.EfUserProxy", t => t.UserId, cascadeDelete: true)
                .Index(t => t.UserId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EfUserPushNotificationDevices", "UserId", "dbo.EfUserProxy");
            DropIndex("dbo.EfUserPushNotificationDevices", new[] { "UserId" });
            DropTable("dbo.EfUserPushNotificationDevices");
        }
    }
}
