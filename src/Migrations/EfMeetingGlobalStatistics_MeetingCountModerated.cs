/*
 * Adds three non-nullable int count columns to dbo.EfMeetingGlobalStatistics, and Down removes the
 * same three.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfMeetingGlobalStatistics_MeetingCountModerated : DbMigration
    {
        public override void Up()
        {
            // Each column is declared non-nullable, so rows already in the table must get a value
            // when the column is added.
            AddColumn("dbo.EfMeetingGlobalStatistics", "MeetingCountUnmoderated", c => c.Int(nullable: false));
            AddColumn("dbo.EfMeetingGlobalStatistics", "MeetingCountModerated", c => c.Int(nullable: false));
            AddColumn("dbo.EfMeetingGlobalStatistics", "MeetingCountCustom", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse of the order Up added them.
            DropColumn("dbo.EfMeetingGlobalStatistics", "MeetingCountCustom");
            DropColumn("dbo.EfMeetingGlobalStatistics", "MeetingCountModerated");
            DropColumn("dbo.EfMeetingGlobalStatistics", "MeetingCountUnmoderated");
        }
    }
}
