namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class EfJournalEntry_V7_IMMessageAttachments : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfJournalEntry_V7_IMMessageAttachments));
        
        string IMigrationMetadata.Id
        {
            get { return "201708171406501_EfJournalEntry_V7_IMMessageAttachments"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.EfJournalEntry", "NumberOfAttachments", c => c.Int(nullable: false, defaultValue: 0));
            AddColumn("dbo.EfJournalEntry", "FirstAttachmentMimeType", c => c.String(maxLength: 255));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfJournalEntry", "FirstAttachmentMimeType");
            DropColumn("dbo.EfJournalEntry", "NumberOfAttachments");
        }
    }
}
