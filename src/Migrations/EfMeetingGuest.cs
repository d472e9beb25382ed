/*
 * Defines the schema step that adds the EfMeetingGuest table keyed by ObjectGuid, and the reverse
 * step that drops it.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfMeetingGuest : DbMigration
    {
        public override void Up()
        {
            // RowVersion is a SQL Server rowversion column that the database sets on each row
            // update, so it can serve optimistic concurrency checks. Both name columns are
            // optional and capped at 256 characters.
            CreateTable(
                "dbo.EfMeetingGuest",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        DateLastModified = c.DateTime(nullable: false),
                        FirstName = c.String(maxLength: 256),
                        LastName = c.String(maxLength: 256),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.EfMeetingGuest");
        }
    }
}
