namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class V19_Journal_CountParticipants : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V19_Journal_CountParticipants));
        
        string IMigrationMetadata.Id
        {
            get { return "201507170801057_V19_Journal_CountParticipants"; }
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
