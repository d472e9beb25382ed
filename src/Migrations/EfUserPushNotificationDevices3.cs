/*
 * Adds a nullable, unbounded Language string column to push notification devices; Down removes it
 * again, discarding any stored values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfUserPushNotificationDevices3 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfUserPushNotificationDevices", "Language", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserPushNotificationDevices", "Language");
        }
    }
}
