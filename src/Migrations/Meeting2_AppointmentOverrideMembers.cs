namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Meeting2_AppointmentOverrideMembers : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfATCMeetingAppointment", "OverrideMembers", c => c.String(unicode: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfATCMeetingAppointment", "OverrideMembers");
        }
    }
}
