namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class EfRosterContact : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfRosterContact));
        
        string IMigrationMetadata.Id
        {
            get { return "201410291610144_EfRosterContact"; }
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
