/*
 * Replaces the surrogate ContainerUserId key of call-center container users with the composite key
 * (ContainerId, UserId), and makes queue agents reference that composite key. Each direction first
 * drops the dependent foreign key, indexes and primary keys. It then rewrites the data with a join
 * while both old and new columns still exist, and only then rebuilds keys, indexes and the foreign
 * key.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CallCenterV2_2 : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.EfCallCenterQueueAgents", "ContainerUserId", "dbo.EfCallCenterContainerUsers");
            DropIndex("dbo.EfCallCenterQueueAgents", new[] { "ContainerUserId" });
            DropIndex("dbo.EfCallCenterContainerUsers", "CallCenterContainerUserIndex");
            // After the rename, agents' ContainerId still holds the old ContainerUserId values,
            // which the update below uses to find each agent's container user.
            RenameColumn(table: "dbo.EfCallCenterQueueAgents", name: "ContainerUserId", newName: "ContainerId");
            DropPrimaryKey("dbo.EfCallCenterQueueAgents");
            DropPrimaryKey("dbo.EfCallCenterContainerUsers");
            // Added as non-nullable, so existing rows carry a filler value until the update
            // overwrites it.
            AddColumn("dbo.EfCallCenterQueueAgents", "UserId", c => c.Guid(nullable: false));
            // Matches each agent to its container user by the old id and overwrites both columns
            // with that user's real ContainerId and UserId; agents with no matching container user
            // are left unchanged. It must run before the new keys are added and before
            // ContainerUserId is dropped.
            Sql("UPDATE qa SET qa.ContainerId = cu.ContainerId, qa.UserId = cu.UserId FROM dbo.EfCallCenterQueueAgents qa INNER JOIN dbo.EfCallCenterContainerUsers cu ON cu.ContainerUserId = qa.ContainerId");
            AddPrimaryKey("dbo.EfCallCenterQueueAgents", new[] { "ContainerId", "UserId", "QueueId" });
            AddPrimaryKey("dbo.EfCallCenterContainerUsers", new[] { "ContainerId", "UserId" });
            CreateIndex("dbo.EfCallCenterQueueAgents", new[] { "ContainerId", "UserId" });
            CreateIndex("dbo.EfCallCenterContainerUsers", "ContainerId");
            AddForeignKey("dbo.EfCallCenterQueueAgents", new[] { "ContainerId", "UserId" }, "dbo.EfCallCenterContainerUsers", new[] { "ContainerId", "UserId" });
            // Dropped last because the update above still joins on it.
            DropColumn("dbo.EfCallCenterContainerUsers", "ContainerUserId");
        }
        
        public override void Down()
        {
            // The newid() default gives every existing container user a fresh distinct id, which
            // the update below copies into the matching agents.
            AddColumn("dbo.EfCallCenterContainerUsers", "ContainerUserId", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            DropForeignKey("dbo.EfCallCenterQueueAgents", new[] { "ContainerId", "UserId" }, "dbo.EfCallCenterContainerUsers");
            DropIndex("dbo.EfCallCenterContainerUsers", new[] { "ContainerId" });
            DropIndex("dbo.EfCallCenterQueueAgents", new[] { "ContainerId", "UserId" });
            DropPrimaryKey("dbo.EfCallCenterContainerUsers");
            DropPrimaryKey("dbo.EfCallCenterQueueAgents");
            // Matches on (ContainerId, UserId), so it has to run before UserId is dropped.
            Sql("UPDATE qa SET qa.ContainerId = cu.ContainerUserId FROM dbo.EfCallCenterQueueAgents qa INNER JOIN dbo.EfCallCenterContainerUsers cu ON cu.ContainerId = qa.ContainerId AND cu.UserId = qa.UserId");
            DropColumn("dbo.EfCallCenterQueueAgents", "UserId");
            AddPrimaryKey("dbo.EfCallCenterContainerUsers", "ContainerUserId");
            RenameColumn(table: "dbo.EfCallCenterQueueAgents", name: "ContainerId", newName: "ContainerUserId");
            AddPrimaryKey("dbo.EfCallCenterQueueAgents", new[] { "ContainerUserId", "QueueId" });
            // Restores the uniqueness of (ContainerId, UserId) that the composite primary key
            // enforced.
            CreateIndex("dbo.EfCallCenterContainerUsers", new[] { "ContainerId", "UserId" }, unique: true, name: "CallCenterContainerUserIndex");
            CreateIndex("dbo.EfCallCenterQueueAgents", "ContainerUserId");
            AddForeignKey("dbo.EfCallCenterQueueAgents", "ContainerUserId", "dbo.EfCallCenterContainerUsers", "ContainerUserId");
        }
    }
}
