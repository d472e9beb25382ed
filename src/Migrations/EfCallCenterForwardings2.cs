/*
 * Collapses the forwarding table's four nullable queue links into a single required OwnerQueueID
 * that is part of a composite primary key and cascades on queue delete. Up drops the old
 * constraints and indexes, reuses the column EfCallCenterQueue_QueueId1 under the name
 * OwnerQueueID, then rebuilds the key, index and foreign key before removing the leftover columns.
 * Down runs the same steps in reverse to restore the four nullable links and the single-column key
 * on ID.
 */
using System;
using System.Data.Entity.Migrations;

namespace CALBEREL.Atlas.Migrations
{
    public partial class EfCallCenterForwardings2 : DbMigration
    {
        public override void Up()
        {
            // Foreign keys and their indexes go first, because the columns they cover are renamed,
            // altered or dropped further down.
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "OwnerQueue_QueueId", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "TargetQueue_QueueId", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId1", "dbo.EfCallCenterQueue");
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "OwnerQueue_QueueId" });
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "TargetQueue_QueueId" });
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "EfCallCenterQueue_QueueId" });
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "EfCallCenterQueue_QueueId1" });
            // The existing OwnerQueueID is dropped before the rename so that its name is free; the
            // rows keep the values held in EfCallCenterQueue_QueueId1.
            DropColumn("dbo.EfCallCenterQueueForwardings", "OwnerQueueID");
            RenameColumn(table: "dbo.EfCallCenterQueueForwardings", name: "EfCallCenterQueue_QueueId1", newName: "OwnerQueueID");
            // The key is dropped before OwnerQueueID is made non-nullable and added to it, since
            // key columns cannot be nullable; the alter fails if any row still holds NULL there.
            DropPrimaryKey("dbo.EfCallCenterQueueForwardings");
            AlterColumn("dbo.EfCallCenterQueueForwardings", "OwnerQueueID", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.EfCallCenterQueueForwardings", new[] { "ID", "OwnerQueueID" });
            CreateIndex("dbo.EfCallCenterQueueForwardings", "OwnerQueueID");
            // With cascadeDelete, deleting a queue also deletes every forwarding row it owns.
            AddForeignKey("dbo.EfCallCenterQueueForwardings", "OwnerQueueID", "dbo.EfCallCenterQueue", "QueueId", cascadeDelete: true);
            // These columns are dropped only now, after every constraint and index on them has
            // been removed.
            DropColumn("dbo.EfCallCenterQueueForwardings", "OwnerQueue_QueueId");
            DropColumn("dbo.EfCallCenterQueueForwardings", "TargetQueue_QueueId");
            DropColumn("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId");
        }
        
        public override void Down()
        {
            // The restored columns come back as nullable guids with no values, because the values
            // dropped by Up are not kept.
            AddColumn("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId", c => c.Guid());
            AddColumn("dbo.EfCallCenterQueueForwardings", "TargetQueue_QueueId", c => c.Guid());
            AddColumn("dbo.EfCallCenterQueueForwardings", "OwnerQueue_QueueId", c => c.Guid());
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "OwnerQueueID", "dbo.EfCallCenterQueue");
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "OwnerQueueID" });
            // The key and index on OwnerQueueID are removed first so that the column can become
            // nullable and be renamed back.
            DropPrimaryKey("dbo.EfCallCenterQueueForwardings");
            AlterColumn("dbo.EfCallCenterQueueForwardings", "OwnerQueueID", c => c.Guid());
            AddPrimaryKey("dbo.EfCallCenterQueueForwardings", "ID");
            RenameColumn(table: "dbo.EfCallCenterQueueForwardings", name: "OwnerQueueID", newName: "EfCallCenterQueue_QueueId1");
            AddColumn("dbo.EfCallCenterQueueForwardings", "OwnerQueueID", c => c.Guid(nullable: false));
            CreateIndex("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId1");
            CreateIndex("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId");
            CreateIndex("dbo.EfCallCenterQueueForwardings", "TargetQueue_QueueId");
            CreateIndex("dbo.EfCallCenterQueueForwardings", "OwnerQueue_QueueId");
            AddForeignKey("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId1", "dbo.EfCallCenterQueue", "QueueId");
            AddForeignKey("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId", "dbo.EfCallCenterQueue", "QueueId");
            AddForeignKey("dbo.EfCallCenterQueueForwardings", "TargetQueue_QueueId", "dbo.EfCallCenterQueue", "QueueId");
            AddForeignKey("dbo.EfCallCenterQueueForwardings", "OwnerQueue_QueueId", "dbo.EfCallCenterQueue", "QueueId");
        }
    }
}
