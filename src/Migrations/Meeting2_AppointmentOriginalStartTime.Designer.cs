namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class Meeting2_AppointmentOriginalStartTime : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Meeting2_AppointmentOriginalStartTime));
        
        string IMigrationMetadata.Id
        {
            get { return "202411191554141_Meeting2_AppointmentOriginalStartTime"; }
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
