namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Meeting2_OptionalWebMeetingUrl : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.EfATCMeetingAccess", "WebMeetingUrl", c => c.String());
            Sql("Update [dbo].[EfATCMeetingAccess] set WebMeetingUrl = NULL where WebMeetingUrl = ''");
        }
        
        public override void Down()
        {
            Sql("Update [dbo].[EfATCMeetingAccess] set WebMeetingUrl = '' where WebMeetingUrl is NULL");
            AlterColumn("dbo.EfATCMeetingAccess", "WebMeetingUrl", c => c.String(nullable: false, maxLength: 256));
        }
    }
}
