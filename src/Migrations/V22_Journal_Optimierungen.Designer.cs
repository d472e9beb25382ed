namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class V22_Journal_Optimierungen : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V22_Journal_Optimierungen));
        
        string IMigrationMetadata.Id
        {
            get { return "201510020837215_V22_Journal_Optimierungen"; }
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
