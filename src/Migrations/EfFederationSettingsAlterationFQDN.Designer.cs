namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfFederationSettingsAlterationFQDN : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfFederationSettingsAlterationFQDN));
        
        string IMigrationMetadata.Id
        {
            get { return "201903191513012_EfFederationSettingsAlterationFQDN"; }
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
