namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class V21_Journal_Representative : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V21_Journal_Representative));
        
        string IMigrationMetadata.Id
        {
            get { return "201509030638282_V21_Journal_Representative"; }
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
