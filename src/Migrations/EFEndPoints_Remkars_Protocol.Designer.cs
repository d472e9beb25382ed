namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EFEndPoints_Remkars_Protocol : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EFEndPoints_Remkars_Protocol));
        
        string IMigrationMetadata.Id
        {
            get { return "201712050937455_EFEndPoints_Remkars_Protocol"; }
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
