using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.CodeDom.Compiler;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class V11_Journal : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V11_Journal));

        string IMigrationMetadata.Id
        {
            get { return "201502031332356_V11_Journal"; }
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
            AddColumn("dbo.EfJournalEntry", "FkParentGuid", c => c.Guid());
            CreateIndex("dbo.EfJournalEntry", "FkParentGuid");
            AddForeignKey("dbo.EfJournalEntry", "FkParentGuid", "dbo.EfJournalEntry", "ObjectGuid");
        }

        public override void Down()
        {
            DropForeignKey("dbo.EfJournalEntry", "FkParentGuid", "dbo.EfJournalEntry");
            DropIndex("dbo.EfJournalEntry", new[] { "FkParentGuid" });
            DropColumn("dbo.EfJournalEntry", "FkParentGuid");
        }
    }
}
