/*
 * Adds two Guid columns, ConferenceDbGuid and ConferenceOwnerGuid, to dbo.EfAppointment; Down
 * drops them in reverse order, discarding their values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfAppointment_ConferenceGuid : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing appointment rows need no value.
            AddColumn("dbo.EfAppointment", "ConferenceDbGuid", c => c.Guid());
            AddColumn("dbo.EfAppointment", "ConferenceOwnerGuid", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfAppointment", "ConferenceOwnerGuid");
            DropColumn("dbo.EfAppointment", "ConferenceDbGuid");
        }
    }
}
