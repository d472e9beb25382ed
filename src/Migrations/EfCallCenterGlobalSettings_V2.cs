/*
 * Rewrites the contents of the call-center settings table: Up empties it, then inserts four
 * settings under fixed GUID keys, two of which reuse the keys seeded when the table was created.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EfCallCenterGlobalSettings_V2 : DbMigration
    {
        public override void Up()
        {
            // Emptying the table first lets the reused keys be inserted again without primary-key
            // conflicts, and it removes the AgentRecallDelayTime row.
            Sql("Truncate table [dbo].[EfCallCenterGlobalSettings]");
            Sql(@"Insert into [dbo].[EfCallCenterGlobalSettings] (SettingId, SettingName, SettingValue) values 
                (Convert(uniqueidentifier, N'00000000-0000-0000-0000-000000000001'),'AgentCallTimeout', 15), 
                (Convert(uniqueidentifier, N'00000000-0000-0000-0000-000000000002'),'AgentRejectDelayTime', 10),
                (Convert(uniqueidentifier, N'00000000-0000-0000-0000-000000000003'),'AgentBusyDelayTime', 10),
                (Convert(uniqueidentifier, N'00000000-0000-0000-0000-000000000004'),'AgentNoAnswerDelayTime', 10)");
        }
        
        public override void Down()
        {

        }
    }
}
