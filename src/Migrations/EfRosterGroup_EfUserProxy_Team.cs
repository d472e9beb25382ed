/*
 * Adds three required integer columns to EfRosterGroup and a nullable text column to EfUserProxy,
 * then sets TeamContactDisplayName to 1 on every existing row; Down drops all four columns again.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfRosterGroup_EfUserProxy_Team : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfRosterGroup", "GroupClientVisibility", c => c.Int(nullable: false));
            AddColumn("dbo.EfRosterGroup", "TeamContactDisplayName", c => c.Int(nullable: false));
            AddColumn("dbo.EfRosterGroup", "TeamContactSortOrder", c => c.Int(nullable: false));
            AddColumn("dbo.EfUserProxy", "TeamGroupOrder", c => c.String());
            // Must follow the AddColumn calls, since the column only exists after them; SQL Server
            // converts the literal '1' to int.
            Sql("UPDATE [dbo].[EfRosterGroup] SET [TeamContactDisplayName] = '1'");

        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserProxy", "TeamGroupOrder");
            DropColumn("dbo.EfRosterGroup", "TeamContactSortOrder");
            DropColumn("dbo.EfRosterGroup", "TeamContactDisplayName");
            DropColumn("dbo.EfRosterGroup", "GroupClientVisibility");
        }
    }
}
