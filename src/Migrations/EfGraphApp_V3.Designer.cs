namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class EfGraphApp_V3 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfGraphApp_V3));
        
        string IMigrationMetadata.Id
        {
            get { return "202309071102344_EfGraphApp_V3"; }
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
