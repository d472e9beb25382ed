namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class EfAppointment_Index : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfAppointment_Index));
        
        string IMigrationMetadata.Id
        {
            get { return "202511111044336_EfAppointment_Index"; }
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
