using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class EfCallCenterForwardings : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfCallCenterForwardings));

        string IMigrationMetadata.Id
        {
            get { return "202009042124260_EfCallCenterForwardings"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            CreateTable(
                "dbo.EfCallCenterQueueForwardings",
                c => new
                    {
                        ID = c.Guid(nullable: false),
                        OwnerQueue_QueueId = c.Guid(nullable: false),
                        TargetQueue_QueueId = c.Guid(nullable: false),
                        MsConfigName = c.String(),
                        IsActive = c.Boolean(nullable: false),
                        From = c.Int(nullable: false),
                        To = c.Int(nullable: false),
                        Order = c.Int(nullable: false),
                        WeekDays = c.Int(nullable: false),
                        CallerNo = c.String(),
                        EfCallCenterQueue_QueueId = c.Guid(),
                        EfCallCenterQueue_QueueId1 = c.Guid(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.EfCallCenterQueue", t => t.OwnerQueue_QueueId)
                .ForeignKey("dbo.EfCallCenterQueue", t => t.TargetQueue_QueueId)
                .ForeignKey("dbo.EfCallCenterQueue", t => t.EfCallCenterQueue_QueueId)
                .ForeignKey("dbo.EfCallCenterQueue", t => t.EfCallCenterQueue_QueueId1)
                .Index(t => t.OwnerQueue_QueueId)
                .Index(t => t.TargetQueue_QueueId)
                .Index(t => t.EfCallCenterQueue_QueueId)
                .Index(t => t.EfCallCenterQueue_QueueId1);
            
            AddColumn("dbo.EfCallCenterQueue", "ForwardingOutsideBusinessActive", c => c.Boolean(nullable: false));
            AddColumn("dbo.EfCallCenterQueue", "ForwardingInsideBusinessActive", c => c.Boolean(nullable: false));
        }

        public override void Down()
        {
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId1", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "EfCallCenterQueue_QueueId", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "TargetQueue_QueueId", "dbo.EfCallCenterQueue");
            DropForeignKey("dbo.EfCallCenterQueueForwardings", "OwnerQueue_QueueId", "dbo.EfCallCenterQueue");
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "EfCallCenterQueue_QueueId1" });
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "EfCallCenterQueue_QueueId" });
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "TargetQueue_QueueId" });
            DropIndex("dbo.EfCallCenterQueueForwardings", new[] { "OwnerQueue_QueueId" });
            DropColumn("dbo.EfCallCenterQueue", "ForwardingInsideBusinessActive");
            DropColumn("dbo.EfCallCenterQueue", "ForwardingOutsideBusinessActive");
            DropTable("dbo.EfCallCenterQueueForwardings");
        }
    }
}
