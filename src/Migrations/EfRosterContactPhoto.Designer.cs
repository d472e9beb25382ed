using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class EfRosterContactPhoto : IMigrationMetadata
    {
        readonly ResourceManager Resources = new ResourceManager(typeof(EfRosterContactPhoto));
    
        string IMigrationMetadata.Id
        {
            get { return "201408291548331_EfRosterContactPhoto"; }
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
