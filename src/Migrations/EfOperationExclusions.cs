/*
 * Creates the table of named operation exclusions, each with an enabled flag and creation and
 * update timestamps. Down drops its index first, then the table.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfOperationExclusions : DbMigration
    {
        public override void Up()
        {
            // Name is nullable yet has a unique index, so at most one row can lack a name. The
            // timestamps have no default, so every insert must supply them.
            CreateTable(
                "dbo.EfOperationExclusions",
                c => new
                    {
                        ID = c.Guid(nullable: false),
                        Operation = c.String(nullable: false, maxLength: 256),
                        Name = c.String(maxLength: 256),
                        DtCreated = c.DateTime(nullable: false),
                        DtUpdated = c.DateTime(nullable: false),
                        Enabled = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.Name, unique: true);
            
        }
        
        public override void Down()
        {
            DropIndex("dbo.EfOperationExclusions", new[] { "Name" });
            DropTable("dbo.EfOperationExclusions");
        }
    }
}
