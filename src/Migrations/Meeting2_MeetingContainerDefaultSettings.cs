namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class Meeting2_MeetingContainerDefaultSettings : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202503271019306_Meeting2_MeetingContainerDefaultSettings"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(Meeting2_MeetingContainerDefaultSettings));
        
        public override void Up()
        {
            AddColumn("dbo.EfATCMeetingContainer", "DefaultSettings", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfATCMeetingContainer", "DefaultSettings");
        }
    }
}
