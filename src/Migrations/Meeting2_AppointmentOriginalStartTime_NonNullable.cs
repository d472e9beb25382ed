namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class Meeting2_AppointmentOriginalStartTime_NonNullable : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202501241409350_Meeting2_AppointmentOriginalStartTime_NonNullable"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(Meeting2_AppointmentOriginalStartTime_NonNullable));
        
        public override void Up()
        {
            Sql("Update [dbo].[EfATCMeetingAppointment] set OriginalStartTime = StartTime where OriginalStartTime is NULL");
            AlterColumn("dbo.EfATCMeetingAppointment", "OriginalStartTime", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.EfATCMeetingAppointment", "OriginalStartTime", c => c.DateTime());
            Sql("Update [dbo].[EfATCMeetingAppointment] set OriginalStartTime = Null where OriginalStartTime = StartTime");
        }
    }
}
