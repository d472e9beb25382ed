using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.CodeDom.Compiler;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class V12_Journal : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V12_Journal));

        string IMigrationMetadata.Id
        {
            get { return "201503051035054_V12_Journal"; }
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
            AddColumn("dbo.EfJournalEntry", "DisplayName", c => c.String());
        }

        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "DisplayName");
        }
    }
}
