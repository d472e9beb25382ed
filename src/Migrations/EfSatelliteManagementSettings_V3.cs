/*
 * Adds a required Boolean IsMonitoringActive column to the satellite management settings table,
 * and Down removes it again.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfSatelliteManagementSettings_V3 : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so every row must hold a value from now on.
            AddColumn("dbo.EfSatelliteManagementSettings", "IsMonitoringActive", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfSatelliteManagementSettings", "IsMonitoringActive");
        }
    }
}
