/*
 * Up removes the dbo.EfGraphSettings table. Down recreates its schema with a Guid primary key, but
 * the rows that Up dropped are not restored.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfGraphSettingsRemove : DbMigration
    {
        public override void Up()
        {
            // Dropping the table discards all stored settings, and nothing here moves them
            // anywhere else.
            DropTable("dbo.EfGraphSettings");
        }
        
        public override void Down()
        {
            // Id is created with no identity and no default value, so every insert after Down must
            // supply its own Guid.
            CreateTable(
                "dbo.EfGraphSettings",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Domain = c.String(nullable: false, maxLength: 256),
                        ActivateNotifications = c.Boolean(nullable: false),
                        HostForListener = c.String(nullable: false, maxLength: 126),
                        PortForListener = c.Int(),
                        NotificationsUrl = c.String(maxLength: 1024),
                        DateCreated = c.DateTime(nullable: false),
                        DateLastModified = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
    }
}
