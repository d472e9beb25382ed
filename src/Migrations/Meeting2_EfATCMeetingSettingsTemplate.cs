namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Meeting2_EfATCMeetingSettingsTemplate : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.EfATCMeetingSettingsTemplate",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        Name = c.String(maxLength: 256),
                        MeetingRooms = c.Int(nullable: false),
                        Language = c.String(maxLength: 256),
                        TelephoneAccess = c.Int(nullable: false),
                        WhiteboardAccess = c.Int(nullable: false),
                        QuestionAccess = c.Int(nullable: false),
                        Recordings = c.Int(nullable: false),
                        ListenOnly = c.Int(nullable: false),
                        Changed = c.DateTime(nullable: false),
                        Retrieved = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid);

            AddColumn("dbo.EfATCMeetingContainer", "Settings", c => c.String());
            AddColumn("dbo.EfATCMeetingAppointment", "MeetingSettings", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfATCMeetingAppointment", "MeetingSettings");
            DropColumn("dbo.EfATCMeetingContainer", "Settings");
            DropTable("dbo.EfATCMeetingSettingsTemplate");
        }
    }
}
