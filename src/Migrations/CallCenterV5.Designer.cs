namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class CallCenterV5 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CallCenterV5));
        
        string IMigrationMetadata.Id
        {
            get { return "202001300925469_CallCenterV5"; }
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
