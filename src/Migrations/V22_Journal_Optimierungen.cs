/*
 * Removes the Discriminator column from journal entries; Down re-adds it as a required string of
 * up to 128 characters, without restoring the old values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V22_Journal_Optimierungen : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.EfJournalEntry", "Discriminator");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfJournalEntry", "Discriminator", c => c.String(nullable: false, maxLength: 128));
        }
    }
}
