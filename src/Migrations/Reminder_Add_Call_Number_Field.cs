namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Reminder_Add_Call_Number_Field : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Reminder_Add_Call_Number_Field));

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201907100720204_Reminder_Add_Call_Number_Field"; }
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
            AddColumn("dbo.EfReminder", "PartnerCallNumberData", c => c.Binary());
            AddColumn("dbo.EfReminder", "CallData", c => c.Binary());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfReminder", "CallData");
            DropColumn("dbo.EfReminder", "PartnerCallNumberData");
        }
    }
}
