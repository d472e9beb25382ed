namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Linq.Expressions;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfCallCenterQueue_MaxMissedCalls : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfCallCenterQueue_MaxMissedCalls));
        
        string IMigrationMetadata.Id
        {
            get { return "202110050923590_EfCallCenterQueue_MaxMissedCalls"; }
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
