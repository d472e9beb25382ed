/*
 * Entity Framework migration that creates the dbo.EfMeetingGlobalStatistics table, where each row
 * carries a From and To time plus aggregate counts and summed durations for meetings, members and
 * the Mike-prefixed RTP and UDP packet figures. Up builds the table and Down removes it, so the
 * two must stay mirror images of each other.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfMeetingGlobalStatistics : DbMigration
    {
        public override void Up()
        {
            // Every column is non-nullable, so each insert must supply all of them; ID is an
            // identity primary key, durations are whole seconds in 32-bit ints, and the loss
            // percentages are whole-number ints rather than fractions.
            CreateTable(
                "dbo.EfMeetingGlobalStatistics",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        From = c.DateTime(nullable: false),
                        To = c.DateTime(nullable: false),
                        MeetingCount = c.Int(nullable: false),
                        MeetingCountNotClosed = c.Int(nullable: false),
                        MeetingSumTimeDurationSeconds = c.Int(nullable: false),
                        MemberCount = c.Int(nullable: false),
                        MemberCountMoreThanMinimum = c.Int(nullable: false),
                        MemberSumTimeDurationSeconds = c.Int(nullable: false),
                        MikeConnectorCount = c.Int(nullable: false),
                        MikeCount = c.Int(nullable: false),
                        MikeRtpPackagesLost = c.Int(nullable: false),
                        MikeRtpPackagesLostPercent = c.Int(nullable: false),
                        MikeRtpPackagesRecvInDirectMode = c.Int(nullable: false),
                        MikeRtpPackagesReceived = c.Int(nullable: false),
                        MikeRtpPackagesSent = c.Int(nullable: false),
                        MikeSumTimeDurationSeconds = c.Int(nullable: false),
                        MikeUdpPackagesLost = c.Int(nullable: false),
                        MikeUdpPackagesLostPercent = c.Int(nullable: false),
                        MikeUdpPackagesRecvInDirectMode = c.Int(nullable: false),
                        MikeUdpPackagesReceived = c.Int(nullable: false),
                        MikeUdpPackagesSent = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
        }
        
        public override void Down()
        {
            // Rolling back past this migration drops the whole table and deletes every statistics
            // row it holds.
            DropTable("dbo.EfMeetingGlobalStatistics");
        }
    }
}
