/*
 * A migration step whose Up and Down issue no commands, leaving schema and data unchanged.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class TableArray_XccB2BuaSipProtocol : DbMigration
    {
        public override void Up()
        {

        }

        public override void Down()
        {

        }
    }
}
