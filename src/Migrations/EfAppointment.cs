/*
 * Entity Framework migration that creates the dbo.EfAppointment table, tied to dbo.EfUserProxy,
 * and adds an AppointmentTimestamp column to dbo.EfUserProxy. Down reverses both changes.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfAppointment : DbMigration
    {
        public override void Up()
        {
            // Each appointment must reference a user proxy, and cascadeDelete removes a proxy's
            // appointments along with it. RowVersion is a store-managed rowversion that the
            // database changes on every write. Modified is the only DateTime column that allows
            // NULL.
            CreateTable(
                "dbo.EfAppointment",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        FkUserProxyGuid = c.Guid(nullable: false),
                        Start = c.DateTime(nullable: false),
                        End = c.DateTime(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Modified = c.DateTime(),
                        Subject = c.String(maxLength: 256),
                        Location = c.String(maxLength: 256),
                        IsAllDayEvent = c.Boolean(nullable: false),
                        OriginType = c.Int(nullable: false),
                        JsonContent = c.String(maxLength: 4000),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfUserProxy", t => t.FkUserProxyGuid, cascadeDelete: true)
                .Index(t => t.FkUserProxyGuid);
            
            // The column is nullable and has no maximum length, so existing proxy rows get NULL.
            AddColumn("dbo.EfUserProxy", "AppointmentTimestamp", c => c.String());
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse order. The foreign key and the index on FkUserProxyGuid
            // are dropped before the table that holds them.
            DropForeignKey("dbo.EfAppointment", "FkUserProxyGuid", "dbo.EfUserProxy");
            DropIndex("dbo.EfAppointment", new[] { "FkUserProxyGuid" });
            DropColumn("dbo.EfUserProxy", "AppointmentTimestamp");
            DropTable("dbo.EfAppointment");
        }
    }
}
