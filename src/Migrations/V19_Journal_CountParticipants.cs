/*
 * Adds a required integer CountParticipants column to journal entries; Down drops it.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V19_Journal_CountParticipants : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalEntry", "CountParticipants", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "CountParticipants");
        }
    }
}
