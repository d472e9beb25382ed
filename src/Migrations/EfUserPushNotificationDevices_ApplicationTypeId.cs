/*
 * Adds a required integer ApplicationTypeId column to the push notification devices table, and
 * Down drops it.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfUserPushNotificationDevices_ApplicationTypeId : DbMigration
    {
        public override void Up()
        {
            // The column cannot be null, so the default of 2 fills the existing rows.
            AddColumn("dbo.EfUserPushNotificationDevices", "ApplicationTypeId", c => c.Int(nullable: false, defaultValue: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserPushNotificationDevices", "ApplicationTypeId");
        }
    }
}
