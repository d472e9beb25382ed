namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfAppointment_ColumnLength : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfAppointment_ColumnLength));
        
        string IMigrationMetadata.Id
        {
            get { return "202001101854299_EfAppointment_ColumnLength"; }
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
