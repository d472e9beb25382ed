/*
 * Adds an optional XmppAccount string to user contacts, and Down drops it with any stored values.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfUserContact_XmppAccount : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing rows get NULL.
            AddColumn("dbo.EfUserContact", "XmppAccount", c => c.String(maxLength: 256));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfUserContact", "XmppAccount");
        }
    }
}
