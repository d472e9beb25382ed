/*
 * Adds an optional description to call-center queues, and Down drops it along with any stored
 * text.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfCallCenterQueue : DbMigration
    {
        public override void Up()
        {
            // No maxLength is given, so no length limit is set here.
            AddColumn("dbo.EfCallCenterQueue", "Description", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfCallCenterQueue", "Description");
        }
    }
}
