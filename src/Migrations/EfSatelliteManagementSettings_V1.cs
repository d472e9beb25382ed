/*
 * Creates the table that holds satellite management settings, keyed by ObjectGuid, and Down drops
 * it together with its data.
 */
using System;
using System.Data.Entity.Migrations;

namespace CALBEREL.Atlas.Migrations
{
    public partial class EfSatelliteManagementSettings_V1 : DbMigration
    {
        public override void Up()
        {
            // SatelliteNumberPort is the only required column besides the key; SatelliteTCPPort is
            // stored as a string, and all other fields are nullable strings.
            CreateTable(
                "dbo.EfSatelliteManagementSettings",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        SatelliteUserName = c.String(),
                        SatelliteNumberPort = c.Int(nullable: false),
                        SatelliteUserPassword = c.String(),
                        SatelliteAuthenticationMode = c.String(),
                        SatelliteAuthenticationPasswordHash = c.String(),
                        SatelliteTCPPort = c.String(),
                    })
                .PrimaryKey(t => t.ObjectGuid);
        }
        
        public override void Down()
        {
            DropTable("dbo.EfSatelliteManagementSettings");
        }
    }
}
