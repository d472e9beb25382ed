/*
 * Adds a table of stored call-center sounds and a link table assigning sounds to queues; Down
 * removes both tables together with their links.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CallCenterV2_Sounds : DbMigration
    {
        public override void Up()
        {
            // Because (QueueId, SoundId) is the primary key, a queue can reference a given sound
            // only once. Both columns are foreign keys and are also indexed separately.
            CreateTable(
                "dbo.EfCallCenterQueueSounds",
                c => new
                    {
                        QueueId = c.Guid(nullable: false),
                        SoundId = c.Guid(nullable: false),
                        Usage = c.Int(nullable: false),
                        DisplayName = c.String(maxLength: 256),
                    })
                .PrimaryKey(t => new { t.QueueId, t.SoundId })
                .ForeignKey("dbo.EfCallCenterQueue", t => t.QueueId)
                .ForeignKey("dbo.EfCallCenterSounds", t => t.SoundId)
                .Index(t => t.QueueId)
                .Index(t => t.SoundId);
            
            // Holds sound metadata only: ContentHash and FormatVersion are required, while OwnerId
            // may be null.
            CreateTable(
                "dbo.EfCallCenterSounds",
                c => new
                    {
                        SoundId = c.Guid(nullable: false),
                        ContainerId = c.String(nullable: false, maxLength: 256),
                        OwnerId = c.String(maxLength: 256),
                        ModifiedAt = c.DateTime(nullable: false),
                        ContentHash = c.Binary(nullable: false),
                        FormatVersion = c.String(nullable: false, maxLength: 256),
                    })
                .PrimaryKey(t => t.SoundId);
            
        }
        
        public override void Down()
        {
            // The link table's foreign keys and indexes are removed first, because the link table
            // references the sounds table. This lets the sounds table be dropped before the link
            // table.
            DropForeignKey("dbo.EfCallCenterQueueSounds", "SoundId", "dbo.EfCallCenterSounds");
            DropForeignKey("dbo.EfCallCenterQueueSounds", "QueueId", "dbo.EfCallCenterQueue");
            DropIndex("dbo.EfCallCenterQueueSounds", new[] { "SoundId" });
            DropIndex("dbo.EfCallCenterQueueSounds", new[] { "QueueId" });
            DropTable("dbo.EfCallCenterSounds");
            DropTable("dbo.EfCallCenterQueueSounds");
        }
    }
}
