/*
 * Defines a database migration that adds the call-center schema: five tables covering containers,
 * their queues, the users assigned to a container, the agents linking those users to queues, and
 * per-queue operation times. Up builds the tables with their keys, unique indexes and foreign
 * keys, and Down removes them again. Down drops every foreign key first, then the indexes, then
 * the tables, so that no table is still referenced by a constraint when it is dropped.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;

    using System.Data.Entity.Migrations;

    public partial class CallCenterV2 : DbMigration
    {

        /// <summary>
        /// Creates the five tables. Deleting a queue cascades to its agent rows and operation
        /// times, but containers have no cascade, so a container cannot be deleted while queues or
        /// container users still point at it.
        /// </summary>
        public override void Up()
        {
            // Container names are unique across the whole table. Timestamp gets a UTC default from
            // SQL Server's GETUTCDATE(), while LastModified has no default and must be supplied on
            // every insert.
            CreateTable(
                "dbo.EfCallCenterContainer",
                c => new
                {
                    ContainerId = c.Guid(nullable: false),
                    Name = c.String(nullable: false, maxLength: 256),
                    AllowInconsistentStateClamp = c.Boolean(nullable: false),
                    Timestamp = c.DateTime(nullable: false, precision: 7, storeType: "datetime2", defaultValueSql:"GETUTCDATE()"),
                    LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    Sc4bDefinition = c.String(),
                    XmlDefinition = c.String(),
                })
                .PrimaryKey(t => t.ContainerId)
                .Index(t => t.Name, unique: true, name: "CallCenterContainerNameIndex");
            
            // Queue names only have to be unique within one container: the unique index covers the
            // pair (ContainerId, Name). For example, a queue named "Sales" may exist in two
            // different containers, but a second "Sales" in the same container is rejected. The
            // foreign key to the container has no cascade delete.
            CreateTable(
                "dbo.EfCallCenterQueue",
                c => new
                {
                    QueueId = c.Guid(nullable: false),
                    Name = c.String(nullable: false, maxLength: 256),
                    ContainerId = c.Guid(nullable: false),
                    AnnounceEnabled = c.Boolean(nullable: false),
                    CallsMaximum = c.Int(nullable: false),
                    Notification = c.String(),
                    Sc4bBlockReason = c.String(),
                    OverflowQueueName = c.String(),
                    CallReturnMax = c.Int(nullable: false),
                    RecordingPath = c.String(),
                    RecordingPathNotification = c.String(),
                    OverflowMaxWait = c.Int(nullable: false),
                    WaitNotificationInterval = c.Int(nullable: false),
                    WaitNotificationMinWait = c.Int(nullable: false),
                    WaitNotificationEnabled = c.Boolean(nullable: false),
                    WaitNotificationInfo = c.Int(nullable: false),
                    WaitNotificationUseSound = c.Boolean(nullable: false),
                    ManualSend = c.Boolean(nullable: false),
                    RecordedAnnounce = c.Int(nullable: false),
                    RecordedDescription = c.Boolean(nullable: false),
                    SmtpBlacklistIn = c.Int(nullable: false),
                    QueueMessageDelayedUntil = c.Int(nullable: false),
                    QueueMessageMaxRetries = c.Int(nullable: false),
                    QueueMessageRetryInterval = c.Int(nullable: false),
                    MessageNotifyEmail = c.Boolean(nullable: false),
                    MessageNotifyEmailAddress = c.String(),
                    MessageNotifySound = c.Boolean(nullable: false),
                    MessageNotifySoundAddress = c.String(),
                    SurpressCallback = c.Boolean(nullable: false),
                    NotificationSound = c.String(),
                })
                .PrimaryKey(t => t.QueueId)
                .ForeignKey("dbo.EfCallCenterContainer", t => t.ContainerId)
                .Index(t => new { t.ContainerId, t.Name }, unique: true, name: "CallCenterQueueNameIndex");
            
            // Join table between container users and queues. The composite key (ContainerUserId,
            // QueueId) allows only one row per user and queue. Deleting either the user or the
            // queue removes the row through the cascading foreign keys.
            CreateTable(
                "dbo.EfCallCenterQueueAgents",
                c => new
                {
                    ContainerUserId = c.Guid(nullable: false),
                    QueueId = c.Guid(nullable: false),
                    Position = c.Int(nullable: false),
                    Priority = c.Int(nullable: false),
                    Sc4bState = c.String(),
                })
                .PrimaryKey(t => new { t.ContainerUserId, t.QueueId })
                .ForeignKey("dbo.EfCallCenterContainerUsers", t => t.ContainerUserId, cascadeDelete: true)
                .ForeignKey("dbo.EfCallCenterQueue", t => t.QueueId, cascadeDelete: true)
                .Index(t => t.ContainerUserId)
                .Index(t => t.QueueId);
            
            // A user can be linked to a container only once, because the unique index covers
            // (ContainerId, UserId). The primary key ContainerUserId is the value the agent table
            // refers to, not UserId.
            CreateTable(
                "dbo.EfCallCenterContainerUsers",
                c => new
                {
                    ContainerUserId = c.Guid(nullable: false),
                    ContainerId = c.Guid(nullable: false),
                    UserId = c.Guid(nullable: false),
                    CanAssistToPickupCall = c.Boolean(nullable: false),
                    GroupAdministrator = c.Boolean(nullable: false),
                    Sc4bDefinition = c.String(),
                })
                .PrimaryKey(t => t.ContainerUserId)
                .ForeignKey("dbo.EfCallCenterContainer", t => t.ContainerId)
                .Index(t => new { t.ContainerId, t.UserId }, unique: true, name: "CallCenterContainerUserIndex");
            
            // The time columns are datetime2 with precision 0, so they hold whole seconds only,
            // unlike the precision-7 columns on the container table. The rows are removed along
            // with their queue.
            CreateTable(
                "dbo.EfCallCenterOperationTimes",
                c => new
                {
                    OperationTimesId = c.Guid(nullable: false),
                    QueueId = c.Guid(nullable: false),
                    Type = c.Int(nullable: false),
                    FromTime = c.DateTime(nullable: false, precision: 0, storeType: "datetime2"),
                    UntilTime = c.DateTime(nullable: false, precision: 0, storeType: "datetime2"),
                    Subject = c.String(),
                })
                .PrimaryKey(t => t.OperationTimesId)
                .ForeignKey("dbo.EfCallCenterQueue", t => t.QueueId, cascadeDelete: true)
                .Index(t => t.QueueId);
            
        }
        
        /// <summary>
        /// Reverses Up. Every object Up created, whether a key, an index or a table, is dropped
        /// here by the same name it was given there.
        /// </summary>
        public override void Down()
        {
            // Foreign keys must go first, because SQL Server refuses to drop a table that another
            // table's constraint still references.
            DropForeignKey("dbo.EfCallCenterOperationTimes", "QueueId", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueue", "ContainerId", "dbo.EfCallCenterContainer");
            DropForeignKey("dbo.EfCallCenterQueueAgents", "QueueId", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueueAgents", "ContainerUserId", "dbo.EfCallCenterContainerUsers");
            DropForeignKey("dbo.EfCallCenterContainerUsers", "ContainerId", "dbo.EfCallCenterContainer");
            // Indexes Up gave explicit names are dropped by those names. The unnamed ones are
            // identified by their column list, which maps to the default names that Up produced.
            DropIndex("dbo.EfCallCenterOperationTimes", new[] { "QueueId" });
            DropIndex("dbo.EfCallCenterContainerUsers", "CallCenterContainerUserIndex");
            DropIndex("dbo.EfCallCenterQueueAgents", new[] { "QueueId" });
            DropIndex("dbo.EfCallCenterQueueAgents", new[] { "ContainerUserId" });
            DropIndex("dbo.EfCallCenterQueue", "CallCenterQueueNameIndex");
            DropIndex("dbo.EfCallCenterContainer", "CallCenterContainerNameIndex");
            // Once all constraints are gone, the tables can be dropped in any order. This order
            // drops the child tables before the container table anyway.
            DropTable("dbo.EfCallCenterOperationTimes");
            DropTable("dbo.EfCallCenterContainerUsers");
            DropTable("dbo.EfCallCenterQueueAgents");
            DropTable("dbo.EfCallCenterQueue");
            DropTable("dbo.EfCallCenterContainer");
        }
    }
}
