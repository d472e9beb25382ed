/*
 * Adds a non-nullable IsDirectCallsEnabled flag to dbo.EfCallCenterContainer and drops it on
 * rollback.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfCallCenterContainer_IsDirectCallsEnabled : DbMigration
    {
        public override void Up()
        {
            // Because of the default, every existing container starts with the flag set to true.
            AddColumn("dbo.EfCallCenterContainer", "IsDirectCallsEnabled", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfCallCenterContainer", "IsDirectCallsEnabled");
        }
    }
}
