namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Team_TeamContainer : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Team_TeamContainer));
        
        string IMigrationMetadata.Id
        {
            get { return "201603231357368_Team_TeamContainer"; }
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
