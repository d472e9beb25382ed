/*
 * Up blanks ClientSecret on every EfGraphApp row with a raw SQL update, and Down writes one fixed
 * placeholder into every row instead.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EfGraphApp_V3 : DbMigration
    {
        public override void Up()
        {
            Sql("Update [dbo].[EfGraphApp] set ClientSecret = ''");
        }
        
        public override void Down()
        {
            Sql("Update [dbo].[EfGraphApp] set ClientSecret = 'DummyClientSecret'");
        }
    }
}
