using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class Meeting2_MeetingRooms : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Meeting2_MeetingRooms));
        
        string IMigrationMetadata.Id
        {
            get { return "202408300913398_Meeting2_MeetingRooms"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.EfATCMeetingRoom",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        MeetingEndTime = c.DateTime(nullable: true, precision: 3, storeType: "datetime2"),
                        ObjTimeStamp = c.DateTime(nullable: false),
                        DataTimeStamp = c.DateTime(nullable: false),
                        MeetingAppointment_ObjectGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingAppointment", t => t.MeetingAppointment_ObjectGuid)
                .Index(t => t.MeetingAppointment_ObjectGuid);
            
            CreateTable(
                "dbo.EfATCMeetingRoomMember",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        ObjTimeStamp = c.DateTime(nullable: false),
                        DataTimeStamp = c.DateTime(nullable: false),
                        AttachedMember_ObjectGuid = c.Guid(nullable: false),
                        MeetingRoom_ObjectGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingMember", t => t.AttachedMember_ObjectGuid)
                .ForeignKey("dbo.EfATCMeetingRoom", t => t.MeetingRoom_ObjectGuid, cascadeDelete: true)
                .Index(t => t.AttachedMember_ObjectGuid)
                .Index(t => t.MeetingRoom_ObjectGuid);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EfATCMeetingRoomMember", "MeetingRoom_ObjectGuid", "dbo.EfATCMeetingRoom");
            DropForeignKey("dbo.EfATCMeetingRoomMember", "AttachedMember_ObjectGuid", "dbo.EfATCMeetingMember");
            DropForeignKey("dbo.EfATCMeetingRoom", "MeetingAppointment_ObjectGuid", "dbo.EfATCMeetingAppointment");
            DropIndex("dbo.EfATCMeetingRoomMember", new[] { "MeetingRoom_ObjectGuid" });
            DropIndex("dbo.EfATCMeetingRoomMember", new[] { "AttachedMember_ObjectGuid" });
            DropIndex("dbo.EfATCMeetingRoom", new[] { "MeetingAppointment_ObjectGuid" });
            DropTable("dbo.EfATCMeetingRoomMember");
            DropTable("dbo.EfATCMeetingRoom");
        }
    }
}
