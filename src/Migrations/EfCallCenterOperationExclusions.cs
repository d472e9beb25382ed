/*
 * Creates the join table that links call-center queues to operation exclusions, so each pair can
 * appear at most once. Down removes the keys, the indexes and then the table, in reverse order.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfCallCenterOperationExclusions : DbMigration
    {
        public override void Up()
        {
            // Both referenced tables must already exist, so this runs after the migration that
            // creates dbo.EfOperationExclusions. Neither foreign key asks for cascade delete.
            CreateTable(
                "dbo.EfCallCenterOperationExclusions",
                c => new
                    {
                        QueueID = c.Guid(nullable: false),
                        OperationExclusionID = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.QueueID, t.OperationExclusionID })
                .ForeignKey("dbo.EfCallCenterQueue", t => t.QueueID)
                .ForeignKey("dbo.EfOperationExclusions", t => t.OperationExclusionID)
                .Index(t => t.QueueID)
                .Index(t => t.OperationExclusionID);
            
        }
        
        public override void Down()
        {
            // Foreign keys and indexes are removed before the table they belong to.
            DropForeignKey("dbo.EfCallCenterOperationExclusions", "OperationExclusionID", "dbo.EfOperationExclusions");
            DropForeignKey("dbo.EfCallCenterOperationExclusions", "QueueID", "dbo.EfCallCenterQueue");
            DropIndex("dbo.EfCallCenterOperationExclusions", new[] { "OperationExclusionID" });
            DropIndex("dbo.EfCallCenterOperationExclusions", new[] { "QueueID" });
            DropTable("dbo.EfCallCenterOperationExclusions");
        }
    }
}
