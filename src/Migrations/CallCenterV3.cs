namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class CallCenterV3 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CallCenterV3));

        string IMigrationMetadata.Id
        {
            get { return "201903061218245_CallCenterV3"; }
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
            AddColumn("dbo.EfCallCenterContainer", "Deleted", c => c.Boolean(nullable: false));
            DropColumn("dbo.EfCallCenterQueue", "IsActive");
            DropColumn("dbo.EfCallCenterQueue", "MOHSound");
            DropColumn("dbo.EfCallCenterQueue", "AnnouncementSound");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfCallCenterQueue", "AnnouncementSound", c => c.String());
            AddColumn("dbo.EfCallCenterQueue", "MOHSound", c => c.String());
            AddColumn("dbo.EfCallCenterQueue", "IsActive", c => c.Boolean(nullable: false));
            DropColumn("dbo.EfCallCenterContainer", "Deleted");
        }
    }
}
