/*
 * Lifts the length limits on Location and OriginItemId in dbo.EfAppointment; Down restores 256 and
 * 4000 characters.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfAppointment_ColumnLength : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.EfAppointment", "Location", c => c.String());
            AlterColumn("dbo.EfAppointment", "OriginItemId", c => c.String());
        }
        
        public override void Down()
        {
            // Rolling back can fail once stored values exceed these lengths.
            AlterColumn("dbo.EfAppointment", "OriginItemId", c => c.String(maxLength: 4000));
            AlterColumn("dbo.EfAppointment", "Location", c => c.String(maxLength: 256));
        }
    }
}
