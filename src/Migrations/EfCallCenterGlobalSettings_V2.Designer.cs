#pragma warning disable 1591

namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfCallCenterGlobalSettings_V2 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfCallCenterGlobalSettings_V2));
        
        string IMigrationMetadata.Id
        {
            get { return "202112011455427_EfCallCenterGlobalSettings_V2"; }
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

#pragma warning restore 1591
