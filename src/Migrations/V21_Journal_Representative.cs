/*
 * Adds a nullable, unbounded Representative string to journal entries; Down drops it along with
 * any stored values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V21_Journal_Representative : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalEntry", "Representative", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "Representative");
        }
    }
}
