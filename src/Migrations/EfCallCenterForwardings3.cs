/*
 * Adds a nullable TargetGatewayID guid to forwarding rows, so existing rows get NULL; Down drops
 * it again.
 */
using System;
using System.Data.Entity.Migrations;

namespace CALBEREL.Atlas.Migrations
{
    public partial class EfCallCenterForwardings3 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfCallCenterQueueForwardings", "TargetGatewayID", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfCallCenterQueueForwardings", "TargetGatewayID");
        }
    }
}
