using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class Meeting2_EndTime : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Meeting2_EndTime));
        
        string IMigrationMetadata.Id
        {
            get { return "202407081345295_Meeting2_EndTime"; }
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
            AddColumn("dbo.EfATCMeetingAppointment", "EndTime", c => c.DateTime());
            Sql("Update [dbo].[EfATCMeetingAppointment] set EndTime = StartTime + CAST(Duration AS DateTime)");
            DropColumn("dbo.EfATCMeetingAppointment", "Duration");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfATCMeetingAppointment", "Duration", c => c.Time(precision: 7));
            Sql("Update [dbo].[EfATCMeetingAppointment] set Duration = EndTime - StartTime");
            DropColumn("dbo.EfATCMeetingAppointment", "EndTime");
        }
    }
}
