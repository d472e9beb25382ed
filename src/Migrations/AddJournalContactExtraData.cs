using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class AddJournalContactExtraData : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddJournalContactExtraData));

        string IMigrationMetadata.Id
        {
            get { return "202008051220006_AddJournalContactExtraData"; }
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
            AddColumn("dbo.EfJournalContact", "ExtraData", c => c.Binary());
        }

        public override void Down()
        {
            DropColumn("dbo.EfJournalContact", "ExtraData");
        }
    }
}
