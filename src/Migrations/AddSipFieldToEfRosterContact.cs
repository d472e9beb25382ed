/*
 * Entity Framework migration that adds a SipAddress string column, capped at 256 characters, to
 * EfRosterContact; Down drops it along with its stored values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddSipFieldToEfRosterContact : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfRosterContact", "SipAddress", c => c.String(maxLength: 256));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfRosterContact", "SipAddress");
        }
    }
}
