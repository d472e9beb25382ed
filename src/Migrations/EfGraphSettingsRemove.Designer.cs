namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class EfGraphSettingsRemove : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfGraphSettingsRemove));
        
        string IMigrationMetadata.Id
        {
            get { return "202310251210078_EfGraphSettingsRemove"; }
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
