namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class CallCenterV2_Sounds : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CallCenterV2_Sounds));
        
        string IMigrationMetadata.Id
        {
            get { return "201812111205014_CallCenterV2_Sounds"; }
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
