/*
 * Lets EndUTC in dbo.EfOperationExclusions hold nulls; Down makes it required again, which fails
 * while any row holds a null EndUTC.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfOperationExclusions2 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.EfOperationExclusions", "EndUTC", c => c.DateTime());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.EfOperationExclusions", "EndUTC", c => c.DateTime(nullable: false));
        }
    }
}
