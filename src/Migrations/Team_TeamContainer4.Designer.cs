namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Team_TeamContainer4 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Team_TeamContainer4));
        
        string IMigrationMetadata.Id
        {
            get { return "201605101113496_Team_TeamContainer4"; }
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
