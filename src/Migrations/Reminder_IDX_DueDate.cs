namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Reminder_IDX_DueDate : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Reminder_IDX_DueDate));

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201907031329295_Reminder_IDX_DueDate"; }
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
            CreateIndex("dbo.EfReminder", "DueDate", name: "IDX_DueDate");
        }
        
        public override void Down()
        {
            DropIndex("dbo.EfReminder", "IDX_DueDate");
        }
    }
}
