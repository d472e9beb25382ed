/*
 * Adds the nullable string column KnownServerGroups to EfUserProxy, leaving existing rows NULL;
 * Down drops it and its data.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Team_TeamContainer5 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfUserProxy", "KnownServerGroups", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserProxy", "KnownServerGroups");
        }
    }
}
