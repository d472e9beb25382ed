namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EfTeamContainer : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.EfTeamContainer", "Created", c => c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.EfTeamContainer", "Created", c => c.DateTime(nullable: false, defaultValueSql: ""));
        }
    }
}
