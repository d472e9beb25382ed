namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class EfJournalEntry_V28_MemberRole : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalEntry", "MemberRoles", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "MemberRoles");
        }
    }
}
