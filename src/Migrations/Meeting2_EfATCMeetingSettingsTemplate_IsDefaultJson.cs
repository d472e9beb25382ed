namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Meeting2_EfATCMeetingSettingsTemplate_IsDefaultJson : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfATCMeetingSettingsTemplate", "IsDefaultJson", c => c.String(maxLength: 256));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfATCMeetingSettingsTemplate", "IsDefaultJson");
        }
    }
}
