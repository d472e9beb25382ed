namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class EfRegisteredApiClients : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfRegisteredApiClients));
        
        string IMigrationMetadata.Id
        {
            get { return "202602121019366_EfRegisteredApiClients"; }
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
