namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class CallCenterV4 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CallCenterV4));

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201906281143552_CallCenterV4"; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.EfCallCenterContainer", "Description", c => c.String(maxLength: 256));
            AddColumn("dbo.EfCallCenterQueue", "NotificationRecipients", c => c.String());
            AddColumn("dbo.EfCallCenterQueue", "ContainerUserAsAgent", c => c.Boolean(nullable: false));
            AddColumn("dbo.EfCallCenterQueue", "PostProcessingTime", c => c.Int(nullable: false));
            AddColumn("dbo.EfCallCenterQueue", "CnoServiceGuid", c => c.Guid(nullable: false));
            AddColumn("dbo.EfCallCenterSounds", "SoundUsage", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfCallCenterSounds", "SoundUsage");
            DropColumn("dbo.EfCallCenterQueue", "CnoServiceGuid");
            DropColumn("dbo.EfCallCenterQueue", "PostProcessingTime");
            DropColumn("dbo.EfCallCenterQueue", "ContainerUserAsAgent");
            DropColumn("dbo.EfCallCenterQueue", "NotificationRecipients");
            DropColumn("dbo.EfCallCenterContainer", "Description");
        }
    }
}
