/*
 * Makes Birthday nullable on the journal, user and roster contact tables on upgrade, and makes it
 * required again on downgrade.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EfCommonContactData1 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.EfJournalContact", "Birthday", c => c.DateTime());
            AlterColumn("dbo.EfUserContact", "Birthday", c => c.DateTime());
            AlterColumn("dbo.EfRosterContact", "Birthday", c => c.DateTime());
        }
        
        /// <summary>
        /// Rows whose Birthday is null by then stop the downgrade, since a column cannot be made
        /// non-null while it holds nulls.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.EfRosterContact", "Birthday", c => c.DateTime(nullable: false));
            AlterColumn("dbo.EfUserContact", "Birthday", c => c.DateTime(nullable: false));
            AlterColumn("dbo.EfJournalContact", "Birthday", c => c.DateTime(nullable: false));
        }
    }
}
