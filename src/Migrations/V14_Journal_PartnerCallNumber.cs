using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.CodeDom.Compiler;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class V14_Journal_PartnerCallNumber : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V14_Journal_PartnerCallNumber));

        string IMigrationMetadata.Id
        {
            get { return "201503301349598_V14_Journal_PartnerCallNumber"; }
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
            AddColumn("dbo.EfJournalEntry", "PartnerCallNumberSerialized", c => c.String());
            DropColumn("dbo.EfJournalEntry", "PartnerMultipleContacts");
            DropColumn("dbo.EfJournalEntry", "ThirdPartyComId");
            DropColumn("dbo.EfJournalEntry", "ThirdPartyDisplayName");
        }

        public override void Down()
        {
            AddColumn("dbo.EfJournalEntry", "ThirdPartyDisplayName", c => c.String());
            AddColumn("dbo.EfJournalEntry", "ThirdPartyComId", c => c.String());
            AddColumn("dbo.EfJournalEntry", "PartnerMultipleContacts", c => c.Boolean());
            DropColumn("dbo.EfJournalEntry", "PartnerCallNumberSerialized");
        }
    }
}
