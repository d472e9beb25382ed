/*
 * Creates a table of named integer settings keyed by a GUID and seeds it in the same Up call. Down
 * drops the table, which also discards the seeded rows.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EfCallCenterGlobalSettings : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.EfCallCenterGlobalSettings",
                c => new
                    {
                        SettingId = c.Guid(nullable: false),
                        SettingName = c.String(),
                        SettingValue = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SettingId);
            
            // Seeds two rows with fixed GUID keys, so every database gets the same keys; this
            // insert must come after CreateTable.
            Sql("Insert into [dbo].[EfCallCenterGlobalSettings] (SettingId, SettingName, SettingValue) values (Convert(uniqueidentifier, N'00000000-0000-0000-0000-000000000001'),'AgentCallTimeout', 15), (Convert(uniqueidentifier, N'00000000-0000-0000-0000-000000000002'),'AgentRecallDelayTime', 10)");
        }
        
        public override void Down()
        {
            DropTable("dbo.EfCallCenterGlobalSettings");
        }
    }
}
