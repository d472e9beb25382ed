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
    public sealed class CallCenterTeamsV1 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CallCenterTeamsV1));

        string IMigrationMetadata.Id
        {
            get { return "201902151414537_CallCenterTeamsV1"; }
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
            AddColumn("dbo.EfUserContact", "SortPrefix", c => c.String(maxLength: 256));
            AddColumn("dbo.EfUserContact", "ProviderInfo", c => c.String(maxLength: 256));
            AddColumn("dbo.EfTeamContainer", "Provider", c => c.String(maxLength: 256));
            AddColumn("dbo.EfTeamContainer", "ProviderObjectGuid", c => c.Guid(nullable: false));
        }

        public override void Down()
        {
            DropColumn("dbo.EfTeamContainer", "ProviderObjectGuid");
            DropColumn("dbo.EfTeamContainer", "Provider");
            DropColumn("dbo.EfUserContact", "ProviderInfo");
            DropColumn("dbo.EfUserContact", "SortPrefix");
        }
    }
}
