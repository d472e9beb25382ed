namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class EfJournalEntry : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfJournalEntry));
    
        string IMigrationMetadata.Id
        {
            get { return "201408071447533_EfJournalEntry"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
