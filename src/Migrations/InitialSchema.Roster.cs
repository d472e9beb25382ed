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
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class InitialSchema : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.CoreAvatar",
                c => new
                    {
                        ItemStamp = c.Guid(nullable: false),
                        Chg = c.DateTime(nullable: false),
                        Crt = c.DateTime(nullable: false),
                        Info = c.String(maxLength: 4000),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Org = c.Guid(nullable: false),
                        Account1 = c.String(maxLength: 256),
                        Account2 = c.String(maxLength: 256),
                        Account3 = c.String(maxLength: 256),
                        Account4 = c.String(maxLength: 256),
                        Account5 = c.String(maxLength: 256),
                        Account6 = c.String(maxLength: 256),
                        Account7 = c.String(maxLength: 256),
                        Contact1 = c.String(maxLength: 256),
                        Contact2 = c.String(maxLength: 256),
                        Contact3 = c.String(maxLength: 256),
                        Contact4 = c.String(maxLength: 256),
                        Contact5 = c.String(maxLength: 256),
                        Contact6 = c.String(maxLength: 256),
                        Contact7 = c.String(maxLength: 256),
                        Core = c.String(maxLength: 256),
                        DataType = c.String(maxLength: 256),
                        Extra1 = c.String(maxLength: 256),
                        Extra2 = c.String(maxLength: 256),
                        Extra3 = c.String(maxLength: 256),
                    })
                .PrimaryKey(t => t.ItemStamp)
                .ForeignKey("dbo.CoreAvatar", t => t.Org);
            
            CreateTable(
                "dbo.EfRosterGroup",
                c => new
                    {
                        ItemStamp = c.Guid(nullable: false),
                        Chg = c.DateTime(nullable: false),
                        Crt = c.DateTime(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Name = c.String(),
                        Description = c.String(),
                        Org = c.Guid(nullable: false),
                        CrtUser = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ItemStamp)
                .ForeignKey("dbo.CoreAvatar", t => t.Org);
            
            CreateTable(
                "dbo.EfRosterGroupAvatar",
                c => new
                    {
                        RosterGroupId = c.Guid(nullable: false),
                        AvatarId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.RosterGroupId, t.AvatarId });
            
            CreateTable(
                "dbo.EfRosterGroupEntry",
                c => new
                    {
                        RosterGroupId = c.Guid(nullable: false),
                        RosterEntryId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.RosterGroupId, t.RosterEntryId });
            
            CreateTable(
                "dbo.EfRosterEntry",
                c => new
                    {
                        ItemStamp = c.Guid(nullable: false),
                        Chg = c.DateTime(nullable: false),
                        Crt = c.DateTime(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        RosterEntryId = c.Guid(nullable: false),
                        RosterGroupId = c.Guid(nullable: false),
                        MemberId = c.Guid(nullable: false),
                        CompetenceId = c.Guid(nullable: false),
                        Org = c.Guid(nullable: false),
                        CrtUser = c.Guid(nullable: false),
                        ChgUser = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ItemStamp);
            
            CreateIndex("dbo.CoreAvatar", "Org");
            CreateIndex("dbo.EfRosterGroup", "Org");
        }
        
        public override void Down()
        {
            DropIndex("dbo.EfRosterGroup", new[] { "Org" });
            DropIndex("dbo.CoreAvatar", new[] { "Org" });
            DropForeignKey("dbo.EfRosterGroup", "Org", "dbo.CoreAvatar");
            DropForeignKey("dbo.CoreAvatar", "Org", "dbo.CoreAvatar");
            DropTable("dbo.EfRosterEntry");
            DropTable("dbo.EfRosterGroupEntry");
            DropTable("dbo.EfRosterGroupAvatar");
            DropTable("dbo.EfRosterGroup");
            DropTable("dbo.CoreAvatar");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201210161436455_InitialSchema"; }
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
