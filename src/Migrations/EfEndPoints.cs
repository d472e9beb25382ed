/*
 * Creates the EfEndPoints table when migrating forward and drops it on rollback. Entity Framework
 * places this migration among the others by the Id in its companion partial class.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class EfEndPoints : DbMigration
    {
        public override void Up()
        {
            // ID is an identity primary key and the only column that rejects null; the other four
            // columns are nullable.
            CreateTable(
                "dbo.EfEndPoints",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        AddressType = c.String(),
                        NetAddress = c.String(),
                        ssId = c.Int(),
                        ssApplication = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.EfEndPoints");
        }
    }
}
