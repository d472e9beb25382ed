namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class Meeting2_V1 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.EfATCMeetingAccess",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false, identity: true),
                        UserPrincipalName = c.String(nullable: false, maxLength: 256),
                        Name = c.String(nullable: false, maxLength: 256),
                        Email = c.String(nullable: false, maxLength: 256),
                        LastUpdated = c.DateTime(nullable: false),
                        AccessTokenLastUpdated = c.DateTime(nullable: false),
                        MeetingContainer_ObjectGuid = c.Guid(),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingContainer", t => t.MeetingContainer_ObjectGuid)
                .Index(t => t.MeetingContainer_ObjectGuid);
            
            CreateTable(
                "dbo.EfATCMeetingContainer",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        CallID = c.String(),
                        LastMemberUpdate = c.Int(nullable: false),
                        LastAppointmentUpdate = c.Int(nullable: false),
                        LastUpdated = c.DateTime(nullable: false),
                        ConfirmedDateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
            CreateTable(
                "dbo.EfATCMeetingMember",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        UserPrincipalName = c.String(),
                        PersonsGuid = c.String(),
                        EiviPersonGuid = c.Int(nullable: false),
                        EiviObjectGuid = c.Int(nullable: false),
                        EiviRONr = c.Int(nullable: false),
                        EiviTypeNr = c.Int(nullable: false),
                        DisplayName = c.String(),
                        Title = c.String(),
                        GivenName = c.String(),
                        Surname = c.String(),
                        CompanyName = c.String(),
                        LastUpdated = c.DateTime(nullable: false),
                        LastContactUpdate = c.DateTime(nullable: false),
                        MeetingContainer_ObjectGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingContainer", t => t.MeetingContainer_ObjectGuid, cascadeDelete: true)
                .Index(t => t.MeetingContainer_ObjectGuid);
            
            CreateTable(
                "dbo.EfATCMeetingMemberEmailAddress",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false, identity: true),
                        MeetingMemberObjectGuid = c.Guid(nullable: false),
                        EmailAddress = c.String(),
                        LastUpdated = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingMember", t => t.MeetingMemberObjectGuid, cascadeDelete: true)
                .Index(t => t.MeetingMemberObjectGuid);
            
            CreateTable(
                "dbo.EfATCMeetingMemberTelephoneNumber",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false, identity: true),
                        MeetingMemberObjectGuid = c.Guid(nullable: false),
                        PhoneNumber = c.String(),
                        LastUpdated = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingMember", t => t.MeetingMemberObjectGuid, cascadeDelete: true)
                .Index(t => t.MeetingMemberObjectGuid);
            
            CreateTable(
                "dbo.EfATCMeetingAppointment",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        ItemNr = c.Int(nullable: false),
                        CategoryNr = c.Int(nullable: false),
                        AppointmentDate = c.DateTime(nullable: false),
                        StartTime = c.Time(precision: 7),
                        EndTime = c.Time(precision: 7),
                        Duration = c.Time(precision: 7),
                        LastUpdated = c.DateTime(nullable: false),
                        ConfirmedDateTime = c.DateTime(nullable: false),
                        MeetingContainer_ObjectGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingContainer", t => t.MeetingContainer_ObjectGuid, cascadeDelete: true)
                .Index(t => t.MeetingContainer_ObjectGuid);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EfATCMeetingAccess", "MeetingContainer_ObjectGuid", "dbo.EfATCMeetingContainer");
            DropForeignKey("dbo.EfATCMeetingAppointment", "MeetingContainer_ObjectGuid", "dbo.EfATCMeetingContainer");
            DropForeignKey("dbo.EfATCMeetingMember", "MeetingContainer_ObjectGuid", "dbo.EfATCMeetingContainer");
            DropForeignKey("dbo.EfATCMeetingMemberTelephoneNumber", "MeetingMemberObjectGuid", "dbo.EfATCMeetingMember");
            DropForeignKey("dbo.EfATCMeetingMemberEmailAddress", "MeetingMemberObjectGuid", "dbo.EfATCMeetingMember");
            DropIndex("dbo.EfATCMeetingAppointment", new[] { "MeetingContainer_ObjectGuid" });
            DropIndex("dbo.EfATCMeetingMemberTelephoneNumber", new[] { "MeetingMemberObjectGuid" });
            DropIndex("dbo.EfATCMeetingMemberEmailAddress", new[] { "MeetingMemberObjectGuid" });
            DropIndex("dbo.EfATCMeetingMember", new[] { "MeetingContainer_ObjectGuid" });
            DropIndex("dbo.EfATCMeetingAccess", new[] { "MeetingContainer_ObjectGuid" });
            DropTable("dbo.EfATCMeetingAppointment");
            DropTable("dbo.EfATCMeetingMemberTelephoneNumber");
            DropTable("dbo.EfATCMeetingMemberEmailAddress");
            DropTable("dbo.EfATCMeetingMember");
            DropTable("dbo.EfATCMeetingContainer");
            DropTable("dbo.EfATCMeetingAccess");
        }
    }
}
