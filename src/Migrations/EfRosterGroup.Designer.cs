namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class EfRosterGroup : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfRosterGroup));
        
        public override void Up()
        {
            AddColumn("dbo.EfRosterGroup", "SchemaTest", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfRosterGroup", "SchemaTest");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201408071300406_EfRosterGroup"; }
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
