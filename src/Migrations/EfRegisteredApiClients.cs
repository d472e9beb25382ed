/*
 * Defines the schema step that creates the EfRegisteredApiClients table with a Guid key and an
 * index on ClientId, and the reverse step that removes both.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfRegisteredApiClients : DbMigration
    {
        public override void Up()
        {
            // Id is flagged identity, so the database generates the Guid on insert. Of the dates,
            // only AssignedAt and DeprovisionedAt may be null. IDX_ClientId is not declared
            // unique, so it does not reject duplicate ClientId values.
            CreateTable(
                "dbo.EfRegisteredApiClients",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ClientId = c.String(nullable: false, maxLength: 256),
                        ClientName = c.String(nullable: false, maxLength: 256),
                        Description = c.String(maxLength: 1024),
                        CreatedBy = c.String(nullable: false, maxLength: 256),
                        AssignedBy = c.String(nullable: false, maxLength: 256),
                        DeprovisionedBy = c.String(nullable: false, maxLength: 256),
                        IsActive = c.Boolean(nullable: false),
                        IsDeprovisioned = c.Boolean(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        AssignedAt = c.DateTime(),
                        DeprovisionedAt = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .Index(t => t.ClientId, name: "IDX_ClientId");
            
        }
        
        public override void Down()
        {
            // The index is dropped before its table, reversing the creation order used in Up.
            DropIndex("dbo.EfRegisteredApiClients", "IDX_ClientId");
            DropTable("dbo.EfRegisteredApiClients");
        }
    }
}
