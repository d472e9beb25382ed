namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class V7_Journal : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V7_Journal));
        
        string IMigrationMetadata.Id
        {
            get { return "201411181453425_V7_Journal"; }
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
