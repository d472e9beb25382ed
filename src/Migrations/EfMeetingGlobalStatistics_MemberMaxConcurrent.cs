/*
 * Migration that adds three non-nullable int columns to the existing dbo.EfMeetingGlobalStatistics
 * table and removes them again on rollback.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfMeetingGlobalStatistics_MemberMaxConcurrent : DbMigration
    {
        public override void Up()
        {
            // These columns must exist before code that reads or writes them runs.
            AddColumn("dbo.EfMeetingGlobalStatistics", "MemberCountWithUi", c => c.Int(nullable: false));
            AddColumn("dbo.EfMeetingGlobalStatistics", "MemberMaxConcurrent", c => c.Int(nullable: false));
            AddColumn("dbo.EfMeetingGlobalStatistics", "MemberMaxConcurrentScreensharing", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Columns are dropped in reverse order of Up, and their stored values are lost.
            DropColumn("dbo.EfMeetingGlobalStatistics", "MemberMaxConcurrentScreensharing");
            DropColumn("dbo.EfMeetingGlobalStatistics", "MemberMaxConcurrent");
            DropColumn("dbo.EfMeetingGlobalStatistics", "MemberCountWithUi");
        }
    }
}
