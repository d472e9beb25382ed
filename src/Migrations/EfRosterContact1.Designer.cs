namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class EfRosterContact1 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfRosterContact1));
        
        string IMigrationMetadata.Id
        {
            get { return "201411141452060_EfRosterContact1"; }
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
