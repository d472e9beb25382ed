/*
 * Entity Framework migration adding an unbounded ReminderTimestamp string column to EfUserProxy;
 * Down drops the column and any values it holds.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfUserProxy_ReminderTimestamp : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfUserProxy", "ReminderTimestamp", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserProxy", "ReminderTimestamp");
        }
    }
}
