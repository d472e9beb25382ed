/*
 * Adds a required UTC creation timestamp to call-center container users, and Down removes it
 * again.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CallCenterUsers_DtCreated : DbMigration
    {
        public override void Up()
        {
            // The server-side default fills in existing rows and any insert that leaves this
            // column out.
            AddColumn("dbo.EfCallCenterContainerUsers", "DtCreated", c => c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfCallCenterContainerUsers", "DtCreated");
        }
    }
}
