/*
 * Adds a required Changed timestamp to push notification device rows; Down drops it.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfUserPushNotificationDevices2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfUserPushNotificationDevices", "Changed", c => c.DateTime());
            // Copies Created into each null Changed so that existing rows hold a value before the
            // following NOT NULL alter.
            Sql("UPDATE [dbo].[EfUserPushNotificationDevices] SET [Changed] = [Created] WHERE [Changed] IS NULL");
            AlterColumn("dbo.EfUserPushNotificationDevices", "Changed", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserPushNotificationDevices", "Changed");
        }
    }
}
