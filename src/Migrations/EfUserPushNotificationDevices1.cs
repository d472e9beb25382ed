/*
 * Adds a required MessageTypes integer to the push device table; Down drops it.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfUserPushNotificationDevices1 : DbMigration
    {
        public override void Up()
        {
            // Existing rows, and new rows that give no value, get the default 63.
            AddColumn("dbo.EfUserPushNotificationDevices", "MessageTypes", c => c.Int(nullable: false, defaultValue: 63));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserPushNotificationDevices", "MessageTypes");
        }
    }
}
