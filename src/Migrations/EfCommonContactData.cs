namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class EfCommonContactData : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfCommonContactData));
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201409251522126_EfCommonContactData"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.EfJournalContact", "Birthday", c => c.DateTime(nullable: false));
            AddColumn("dbo.EfJournalContact", "Street", c => c.String(maxLength: 256));
            AddColumn("dbo.EfJournalContact", "PostalCode", c => c.String(maxLength: 256));
            AddColumn("dbo.EfJournalContact", "City", c => c.String(maxLength: 256));
            AddColumn("dbo.EfJournalContact", "Country", c => c.String(maxLength: 256));
            AddColumn("dbo.EfJournalContact", "XmppAddress", c => c.String(maxLength: 256));
            AddColumn("dbo.EfJournalContact", "Note", c => c.String());
            AddColumn("dbo.EfUserContact", "Birthday", c => c.DateTime(nullable: false));
            AddColumn("dbo.EfUserContact", "Street", c => c.String(maxLength: 256));
            AddColumn("dbo.EfUserContact", "PostalCode", c => c.String(maxLength: 256));
            AddColumn("dbo.EfUserContact", "City", c => c.String(maxLength: 256));
            AddColumn("dbo.EfUserContact", "Country", c => c.String(maxLength: 256));
            AddColumn("dbo.EfUserContact", "XmppAddress", c => c.String(maxLength: 256));
            AddColumn("dbo.EfUserContact", "Note", c => c.String());
            AddColumn("dbo.EfRosterContact", "Birthday", c => c.DateTime(nullable: false));
            AddColumn("dbo.EfRosterContact", "Street", c => c.String(maxLength: 256));
            AddColumn("dbo.EfRosterContact", "PostalCode", c => c.String(maxLength: 256));
            AddColumn("dbo.EfRosterContact", "City", c => c.String(maxLength: 256));
            AddColumn("dbo.EfRosterContact", "Country", c => c.String(maxLength: 256));
            AddColumn("dbo.EfRosterContact", "XmppAddress", c => c.String(maxLength: 256));
            AddColumn("dbo.EfRosterContact", "Note", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfRosterContact", "Note");
            DropColumn("dbo.EfRosterContact", "XmppAddress");
            DropColumn("dbo.EfRosterContact", "Country");
            DropColumn("dbo.EfRosterContact", "City");
            DropColumn("dbo.EfRosterContact", "PostalCode");
            DropColumn("dbo.EfRosterContact", "Street");
            DropColumn("dbo.EfRosterContact", "Birthday");
            DropColumn("dbo.EfUserContact", "Note");
            DropColumn("dbo.EfUserContact", "XmppAddress");
            DropColumn("dbo.EfUserContact", "Country");
            DropColumn("dbo.EfUserContact", "City");
            DropColumn("dbo.EfUserContact", "PostalCode");
            DropColumn("dbo.EfUserContact", "Street");
            DropColumn("dbo.EfUserContact", "Birthday");
            DropColumn("dbo.EfJournalContact", "Note");
            DropColumn("dbo.EfJournalContact", "XmppAddress");
            DropColumn("dbo.EfJournalContact", "Country");
            DropColumn("dbo.EfJournalContact", "City");
            DropColumn("dbo.EfJournalContact", "PostalCode");
            DropColumn("dbo.EfJournalContact", "Street");
            DropColumn("dbo.EfJournalContact", "Birthday");
        }
    }
}
