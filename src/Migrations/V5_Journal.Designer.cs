namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class V5_Journal : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V5_Journal));
        
        string IMigrationMetadata.Id
        {
            get { return "201409291242209_V5_Journal"; }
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
