using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class Meeting2_MeetingRooms2 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Meeting2_MeetingRooms2));
        
        string IMigrationMetadata.Id
        {
            get { return "202410071025579_Meeting2_MeetingRooms2"; }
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
            DropForeignKey("dbo.EfATCMeetingRoom", "MeetingAppointment_ObjectGuid", "dbo.EfATCMeetingAppointment");
            AddForeignKey("dbo.EfATCMeetingRoom", "MeetingAppointment_ObjectGuid", "dbo.EfATCMeetingAppointment", "ObjectGuid", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EfATCMeetingRoom", "MeetingAppointment_ObjectGuid", "dbo.EfATCMeetingAppointment");
            AddForeignKey("dbo.EfATCMeetingRoom", "MeetingAppointment_ObjectGuid", "dbo.EfATCMeetingAppointment", "ObjectGuid");
        }
    }
}
