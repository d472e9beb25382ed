/*
 * Gives each roster contact an optional photo in a separate table keyed by the contact's Guid, and
 * adds a HasPhoto flag to the contact. Down drops the foreign key and index before the table.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfRosterContactPhoto : DbMigration
    {
        public override void Up()
        {
            // Because ContactGuid is both the primary key and the foreign key, a contact can have
            // at most one photo, and cascade delete removes that photo along with the contact.
            CreateTable(
                "dbo.EfRosterContactPhoto",
                c => new
                    {
                        ContactGuid = c.Guid(nullable: false),
                        Photo = c.Binary(),
                    })
                .PrimaryKey(t => t.ContactGuid)
                .ForeignKey("dbo.EfRosterContact", t => t.ContactGuid, cascadeDelete: true)
                .Index(t => t.ContactGuid);
            
            AddColumn("dbo.EfRosterContact", "HasPhoto", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EfRosterContactPhoto", "ContactGuid", "dbo.EfRosterContact");
            DropIndex("dbo.EfRosterContactPhoto", new[] { "ContactGuid" });
            DropColumn("dbo.EfRosterContact", "HasPhoto");
            DropTable("dbo.EfRosterContactPhoto");
        }
    }
}
