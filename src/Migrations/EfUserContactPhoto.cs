namespace CALBEREL.Atlas.Migrations
{
  using System;
  using System.Data.Entity.Migrations;
  using System.Data.Entity.Migrations.Infrastructure;
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.1-30610")]
  public sealed class EfUserContactPhoto : DbMigration, IMigrationMetadata
  {
    public override void Up()
    {
      this.CreateTable(
          "dbo.EfUserContactPhoto",
          c => new 
              {
                  ContactGuid = c.Guid(nullable: false),
                  Photo = c.Binary(),
              })
          .PrimaryKey(t => t.ContactGuid)
          .ForeignKey("dbo.EfUserContact", t => t.ContactGuid, cascadeDelete: true)
          .Index(t => t.ContactGuid);
      this.AddColumn("dbo.EfUserContact", "HasPhoto", c => c.Boolean(nullable: false));
    }
    
    public override void Down()
    {
      this.DropForeignKey("dbo.EfUserContactPhoto", "ContactGuid", "dbo.EfUserContact");
      this.DropIndex("dbo.EfUserContactPhoto", new[] { "ContactGuid" });
      this.DropColumn("dbo.EfUserContact", "HasPhoto");
      this.DropTable("dbo.EfUserContactPhoto");
    }
    
    System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
    {
      get { return "201409241544099_EfUserContactPhoto"; }
    }
    
    System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
    {
      get { return null; }
    }
    
    System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
    {
      get { return this.Resources.GetString("Target"); }
    }
    
    private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(EfUserContactPhoto));
  }
}
