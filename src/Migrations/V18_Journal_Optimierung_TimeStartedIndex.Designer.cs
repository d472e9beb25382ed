namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class V18_Journal_Optimierung_TimeStartedIndex : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V18_Journal_Optimierung_TimeStartedIndex));
        
        string IMigrationMetadata.Id
        {
            get { return "201505121357134_V18_Journal_Optimierung_TimeStartedIndex"; }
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
