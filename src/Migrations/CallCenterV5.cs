/*
 * Lets three DateTime columns hold nulls: StartUTC in dbo.EfOperationExclusions and StartTime and
 * EndTime in dbo.EfCallCenterOperationTimes; Down makes them required again in reverse order.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CallCenterV5 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.EfOperationExclusions", "StartUTC", c => c.DateTime());
            AlterColumn("dbo.EfCallCenterOperationTimes", "StartTime", c => c.DateTime());
            AlterColumn("dbo.EfCallCenterOperationTimes", "EndTime", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Making these NOT NULL again fails while any row holds a null written after Up ran.
            AlterColumn("dbo.EfCallCenterOperationTimes", "EndTime", c => c.DateTime(nullable: false));
            AlterColumn("dbo.EfCallCenterOperationTimes", "StartTime", c => c.DateTime(nullable: false));
            AlterColumn("dbo.EfOperationExclusions", "StartUTC", c => c.DateTime(nullable: false));
        }
    }
}
