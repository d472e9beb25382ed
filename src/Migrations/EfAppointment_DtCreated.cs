/*
 * Replaces the appointment Created column with DtCreated, which the database fills with the
 * current UTC time when no value is supplied.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfAppointment_DtCreated : DbMigration
    {
        public override void Up()
        {
            // The default also fills existing rows, so old Created values are not carried over.
            AddColumn("dbo.EfAppointment", "DtCreated", c => c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"));
            DropColumn("dbo.EfAppointment", "Created");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfAppointment", "Created", c => c.DateTime(nullable: false));
            DropColumn("dbo.EfAppointment", "DtCreated");
        }
    }
}
