/*
 * Adds an optional SipAddress text column of up to 256 characters to dbo.EfJournalContact, and
 * Down removes it again together with its data.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddSipFieldToEfJournalContact : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfJournalContact", "SipAddress", c => c.String(maxLength: 256));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalContact", "SipAddress");
        }
    }
}
