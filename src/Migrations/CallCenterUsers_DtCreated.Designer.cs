namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class CallCenterUsers_DtCreated : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CallCenterUsers_DtCreated));

        string IMigrationMetadata.Id
        {
            get { return "201909091640380_CallCenterUsers_DtCreated"; }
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
