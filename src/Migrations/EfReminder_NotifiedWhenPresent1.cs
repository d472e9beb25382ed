/*
 * Replaces the Boolean NotifiedWhenPresent column of dbo.EfReminder with a required Boolean
 * Notified column; no values are copied across, so each direction loses the dropped column's data.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfReminder_NotifiedWhenPresent1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfReminder", "Notified", c => c.Boolean(nullable: false));
            DropColumn("dbo.EfReminder", "NotifiedWhenPresent");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfReminder", "NotifiedWhenPresent", c => c.Boolean(nullable: false));
            DropColumn("dbo.EfReminder", "Notified");
        }
    }
}
