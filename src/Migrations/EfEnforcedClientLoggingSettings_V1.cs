/*
 * Adds a table that holds one string Value per GUID key. Up creates the table, and Down drops it
 * along with any stored rows.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// <para> The migration create the table </para>
    /// dbo.EfEnforcedClientLoggingSettings
    /// </summary>
    public partial class EfEnforcedClientLoggingSettings_V1 : DbMigration
    {
        public override void Up()
        {
            // ObjectGuid is the primary key and the only required column, so each GUID has at most
            // one Value.
            CreateTable(
                "dbo.EfEnforcedClientLoggingSettings",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        Value = c.String(),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.EfEnforcedClientLoggingSettings");
        }
    }
}
