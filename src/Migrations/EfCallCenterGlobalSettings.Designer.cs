#pragma warning disable 1591

namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfCallCenterGlobalSettings : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfCallCenterGlobalSettings));
        
        string IMigrationMetadata.Id
        {
            get { return "202111161229575_EfCallCenterGlobalSettings"; }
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
