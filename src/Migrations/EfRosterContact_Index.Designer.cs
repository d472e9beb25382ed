using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class EfRosterContact_Index : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfRosterContact_Index));
    
        string IMigrationMetadata.Id
        {
            get { return "201409171015049_EfRosterContact_Index"; }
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
