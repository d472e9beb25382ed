namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class EfMeetingGlobalStatistics_MeetingCountModerated : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfMeetingGlobalStatistics_MeetingCountModerated));
        
        string IMigrationMetadata.Id
        {
            get { return "202509250532435_EfMeetingGlobalStatistics_MeetingCountModerated"; }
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
