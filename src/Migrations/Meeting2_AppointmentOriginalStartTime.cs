namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Meeting2_AppointmentOriginalStartTime : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfATCMeetingAppointment", "OriginalStartTime", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfATCMeetingAppointment", "OriginalStartTime");
        }
    }
}
