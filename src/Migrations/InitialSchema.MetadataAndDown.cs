namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class InitialSchema : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialSchema));
        
        string IMigrationMetadata.Id
        {
            get { return "201403191122069_InitialSchema"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Down()
        {
            this.DropForeignKey("dbo.EfJournalContact", "FkUserProxyGuid", "dbo.EfUserProxy");
            this.DropForeignKey("dbo.EfJournalEntry", "FkUserProxyGuid", "dbo.EfUserProxy");
            this.DropForeignKey("dbo.EfJournalEntry", "FkPartnerUserContact", "dbo.EfUserContact");
            this.DropForeignKey("dbo.EfRosterGroupsAndUserContacts", "FKUserContactGuid", "dbo.EfUserContact");
            this.DropForeignKey("dbo.EfRosterGroupsAndUserContacts", "FKRosterGroupGuid", "dbo.EfRosterGroup");
            this.DropForeignKey("dbo.EfRosterGroup", "FkUserProxyGuid", "dbo.EfUserProxy");
            this.DropForeignKey("dbo.EfRosterGroupsAndRosterContacts", "FKContactGuid", "dbo.EfRosterContact");
            this.DropForeignKey("dbo.EfRosterGroupsAndRosterContacts", "FKRosterGroupGuid", "dbo.EfRosterGroup");
            this.DropForeignKey("dbo.EfRosterContact", "FkUserProxyGuid", "dbo.EfUserProxy");
            this.DropForeignKey("dbo.EfJournalEntry", "FkPartnerJournalContact", "dbo.EfJournalContact");
            this.DropIndex("dbo.EfRosterGroupsAndUserContacts", new[] { "FKUserContactGuid" });
            this.DropIndex("dbo.EfRosterGroupsAndUserContacts", new[] { "FKRosterGroupGuid" });
            this.DropIndex("dbo.EfRosterGroupsAndRosterContacts", new[] { "FKContactGuid" });
            this.DropIndex("dbo.EfRosterGroupsAndRosterContacts", new[] { "FKRosterGroupGuid" });
            this.DropIndex("dbo.EfRosterContact", new[] { "FkUserProxyGuid" });
            this.DropIndex("dbo.EfRosterGroup", new[] { "FkUserProxyGuid" });
            this.DropIndex("dbo.EfJournalEntry", new[] { "FkPartnerUserContact" });
            this.DropIndex("dbo.EfJournalEntry", new[] { "FkPartnerJournalContact" });
            this.DropIndex("dbo.EfJournalEntry", new[] { "FkUserProxyGuid" });
            this.DropIndex("dbo.EfJournalEntry", "IDX_DtCreated");
            this.DropIndex("dbo.EfJournalContact", new[] { "FkUserProxyGuid" });
            this.DropIndex("dbo.EfAdminLogEntry", "IDX_Admin");
            this.DropIndex("dbo.EfAdminLogEntry", "IDX_Created");
            this.DropTable("dbo.EfRosterGroupsAndUserContacts");
            this.DropTable("dbo.EfRosterGroupsAndRosterContacts");
            this.DropTable("dbo.EfUserProxy");
            this.DropTable("dbo.EfRosterContact");
            this.DropTable("dbo.EfRosterGroup");
            this.DropTable("dbo.EfUserContact");
            this.DropTable("dbo.EfJournalEntry");
            this.DropTable("dbo.EfJournalContact");
            this.DropTable("dbo.EfAdminLogEntry");
        }
    }
}
