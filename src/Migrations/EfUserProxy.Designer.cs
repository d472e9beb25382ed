using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class EfUserProxy : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfUserProxy));
    
        string IMigrationMetadata.Id
        {
            get { return "201409231459411_EfUserProxy"; }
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
