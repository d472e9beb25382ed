namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class V26_Journal_CleanUpOptimierung : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V26_Journal_CleanUpOptimierung));
        
        string IMigrationMetadata.Id
        {
            get { return "201512220828217_V26_Journal_CleanUpOptimierung"; }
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
