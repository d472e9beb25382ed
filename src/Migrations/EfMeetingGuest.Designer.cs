namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class EfMeetingGuest : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfMeetingGuest));
        
        string IMigrationMetadata.Id
        {
            get { return "202601281053569_EfMeetingGuest"; }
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
