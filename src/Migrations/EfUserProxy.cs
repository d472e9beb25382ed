/*
 * Indexes ObjectGuid on user proxies and makes it a foreign key to user contacts. Down undoes both
 * in reverse order.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfUserProxy : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.EfUserProxy", "ObjectGuid");
            // This fails if any existing non-null ObjectGuid matches no user contact.
            AddForeignKey("dbo.EfUserProxy", "ObjectGuid", "dbo.EfUserContact", "ObjectGuid");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EfUserProxy", "ObjectGuid", "dbo.EfUserContact");
            DropIndex("dbo.EfUserProxy", new[] { "ObjectGuid" });
        }
    }
}
