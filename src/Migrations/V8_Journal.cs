/*
 * Adds a required RefIdIndex integer with a non-unique index to the journal contact table; Down
 * removes both.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V8_Journal : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalContact", "RefIdIndex", c => c.Int(nullable: false));
            CreateIndex("dbo.EfJournalContact", "RefIdIndex", false, "IDX_RefIdIndex");
        }
        
        public override void Down()
        {
            // The index goes first, because an indexed column cannot be dropped.
            DropIndex("dbo.EfJournalContact", "IDX_RefIdIndex");
            DropColumn("dbo.EfJournalContact", "RefIdIndex");
        }
    }
}
