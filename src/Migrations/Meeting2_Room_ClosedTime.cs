/*
 * Migration adding a ClosedTime date-time column to dbo.EfATCMeetingRoom.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Meeting2_Room_ClosedTime : DbMigration
    {
        public override void Up()
        {
            // No nullable argument is given, so the column allows null and existing rooms keep no
            // value.
            AddColumn("dbo.EfATCMeetingRoom", "ClosedTime", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfATCMeetingRoom", "ClosedTime");
        }
    }
}
