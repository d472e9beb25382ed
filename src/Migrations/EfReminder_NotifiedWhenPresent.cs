/*
 * Adds a required Boolean NotifiedWhenPresent column to dbo.EfReminder; Down drops it and its
 * values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfReminder_NotifiedWhenPresent : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfReminder", "NotifiedWhenPresent", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfReminder", "NotifiedWhenPresent");
        }
    }
}
