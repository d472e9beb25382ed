namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfJournalEntry_V28_MemberRole : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfJournalEntry_V28_MemberRole));
        
        string IMigrationMetadata.Id
        {
            get { return "201805281219288_EfJournalEntry_V28_MemberRole"; }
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
