/*
 * Adds two nullable string columns, SatelliteName and SatelliteDescription, to the satellite
 * settings table; Down drops them in reverse order.
 */
using System;
using System.Data.Entity.Migrations;

namespace CALBEREL.Atlas.Migrations
{
    public partial class EfSatelliteManagementSettings_V2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfSatelliteManagementSettings", "SatelliteName", c => c.String());
            AddColumn("dbo.EfSatelliteManagementSettings", "SatelliteDescription", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfSatelliteManagementSettings", "SatelliteDescription");
            DropColumn("dbo.EfSatelliteManagementSettings", "SatelliteName");
        }
    }
}
