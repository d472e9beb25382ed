using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.CodeDom.Compiler;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class V13_Journal_ConferenceDBGuid : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V13_Journal_ConferenceDBGuid));

        string IMigrationMetadata.Id
        {
            get { return "201503250943419_V13_Journal_ConferenceDBGuid"; }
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
            AddColumn("dbo.EfJournalEntry", "ConferenceDbGuid", c => c.Guid());
        }

        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "ConferenceDbGuid");
        }
    }
}
