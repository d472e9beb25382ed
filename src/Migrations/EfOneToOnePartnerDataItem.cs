/*
 * Creates and removes the EfOneToOnePartnerDataItem table, whose rows pair a user proxy with a
 * partner GUID and carry a rowversion column plus a long LastChange value.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfOneToOnePartnerDataItem : DbMigration
    {
        public override void Up()
        {
            // The composite key on both GUIDs allows one row per user proxy and partner pair, and
            // deleting an EfUserProxy row cascades to its rows here.
            CreateTable(
                "dbo.EfOneToOnePartnerDataItem",
                c => new
                    {
                        FkUserProxyGuid = c.Guid(nullable: false),
                        PartnerGuid = c.Guid(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        LastChange = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.FkUserProxyGuid, t.PartnerGuid })
                .ForeignKey("dbo.EfUserProxy", t => t.FkUserProxyGuid, cascadeDelete: true)
                .Index(t => t.FkUserProxyGuid);
            
        }
        
        public override void Down()
        {
            // Undoes Up in reverse order, dropping the foreign key and its index before the table
            // itself.
            DropForeignKey("dbo.EfOneToOnePartnerDataItem", "FkUserProxyGuid", "dbo.EfUserProxy");
            DropIndex("dbo.EfOneToOnePartnerDataItem", new[] { "FkUserProxyGuid" });
            DropTable("dbo.EfOneToOnePartnerDataItem");
        }
    }
}
