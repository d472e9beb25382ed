namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfAppointment_ConferenceGuid : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfAppointment_ConferenceGuid));
        
        string IMigrationMetadata.Id
        {
            get { return "201911111133570_EfAppointment_ConferenceGuid"; }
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
