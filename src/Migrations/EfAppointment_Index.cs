/*
 * Replaces the single-column FkUserProxyGuid index on dbo.EfAppointment with a named composite
 * index, and Down puts the original index back.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfAppointment_Index : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.EfAppointment", new[] { "FkUserProxyGuid" });
            // FkUserProxyGuid stays the leading column, so lookups by that column alone can still
            // use this index.
            CreateIndex("dbo.EfAppointment", new[] { "FkUserProxyGuid", "StartTime", "ObjectGuid" }, unique: false, name: "IDX_Appointment_UserProxy_StartTime_ObjectGuid");
        }
        
        public override void Down()
        {
            DropIndex("dbo.EfAppointment", "IDX_Appointment_UserProxy_StartTime_ObjectGuid");
            CreateIndex("dbo.EfAppointment", "FkUserProxyGuid");
        }
    }
}
