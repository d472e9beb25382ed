namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class V23_Journal_Indexoptimierungen : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V23_Journal_Indexoptimierungen));
        
        string IMigrationMetadata.Id
        {
            get { return "201510071429452_V23_Journal_Indexoptimierungen"; }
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
