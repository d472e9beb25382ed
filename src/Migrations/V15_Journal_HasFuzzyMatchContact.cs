using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations 
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class V15_Journal_HasFuzzyMatchContact : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V15_Journal_HasFuzzyMatchContact));

        string IMigrationMetadata.Id
        {
            get { return "201504160916274_V15_Journal_HasFuzzyMatchContact"; }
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
            AddColumn("dbo.EfJournalEntry", "HasFuzzyMatchContact", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "HasFuzzyMatchContact");
        }
    }
}
