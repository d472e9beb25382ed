/*
 * Adds a table with at most one row per GUID key, each holding a required ValidToUtc date-time and
 * an integer LogLevel. Down drops the table along with its rows.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// <para> The migration create the table </para>
    /// dbo.EfEnforcedClientLoggingUsers
    /// </summary>
    public partial class EfEnforcedClientLoggingUsers_V1 : DbMigration
    {
        public override void Up()
        {
            // All three columns are non-nullable, so every insert must supply both a date and a
            // level for its key.
            CreateTable(
                "dbo.EfEnforcedClientLoggingUsers",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        ValidToUtc = c.DateTime(nullable: false),
                        LogLevel = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.EfEnforcedClientLoggingUsers");
        }
    }
}
