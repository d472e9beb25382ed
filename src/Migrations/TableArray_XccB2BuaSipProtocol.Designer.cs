#pragma warning disable 1591

namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class TableArray_XccB2BuaSipProtocol : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(TableArray_XccB2BuaSipProtocol));
        
        string IMigrationMetadata.Id
        {
            get { return "202112161344407_TableArray_XccB2BuaSipProtocol"; }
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
