/*
 * Adds an indexed RefIdIndex column to roster contacts. Down drops the index before its column.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfRosterContact_Index : DbMigration
    {
        public override void Up()
        {
            // An nvarchar of 450 characters takes up to 900 bytes, which fits within SQL Server's
            // index key limit.
            AddColumn("dbo.EfRosterContact", "RefIdIndex", c => c.String(maxLength: 450));
            CreateIndex("dbo.EfRosterContact", "RefIdIndex", name: "IDX_RefIdIndex");
        }
        
        public override void Down()
        {
            DropIndex("dbo.EfRosterContact", "IDX_RefIdIndex");
            DropColumn("dbo.EfRosterContact", "RefIdIndex");
        }
    }
}
