namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class EfGlobalEntry : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202504071524579_EfGlobalEntry"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(EfGlobalEntry));
        
        public override void Up()
        {
            CreateTable(
                "dbo.EfGlobalEntry",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        CreateTime = c.DateTime(nullable: false),
                        modificationTime = c.DateTime(nullable: false),
                        EditUserGuid = c.String(maxLength: 64, unicode: false),
                        DeleteFlag = c.Boolean(nullable: false),
                        ModificationCount = c.Binary(fixedLength: true, timestamp: true),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.EfGlobalEntry");
        }
    }
}
