/*
 * Entity Framework schema migration that creates a configuration table, a program table and a join
 * table linking tenants to programs, and removes them again in reverse dependency order. Up must
 * run after dbo.DbTenant exists, because the join table's foreign key points at it and this
 * migration neither creates nor drops that table.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class InitialSchema : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            // Each row holds a name plus eighteen nullable string parameters of up to 256
            // characters. The rowversion column is set by SQL Server on every update, so Entity
            // Framework can use it to detect concurrent edits.
            CreateTable(
                "dbo.Config",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Created = c.DateTime(nullable: false),
                        LastModified = c.DateTime(nullable: false),
                        Timestamp = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Name = c.String(maxLength: 256),
                        Param1 = c.String(maxLength: 256),
                        Param2 = c.String(maxLength: 256),
                        Param3 = c.String(maxLength: 256),
                        Param4 = c.String(maxLength: 256),
                        Param5 = c.String(maxLength: 256),
                        Param6 = c.String(maxLength: 256),
                        Param7 = c.String(maxLength: 256),
                        Param8 = c.String(maxLength: 256),
                        Param9 = c.String(maxLength: 256),
                        Param10 = c.String(maxLength: 256),
                        Param11 = c.String(maxLength: 256),
                        Param12 = c.String(maxLength: 256),
                        Param13 = c.String(maxLength: 256),
                        Param14 = c.String(maxLength: 256),
                        Param15 = c.String(maxLength: 256),
                        Param16 = c.String(maxLength: 256),
                        Param17 = c.String(maxLength: 256),
                        Param18 = c.String(maxLength: 256),
                    })
                .PrimaryKey(t => t.Id);
            
            // ProgramKey and Version are both required, separate from the Guid primary key Id.
            CreateTable(
                "dbo.DbProgram",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Timestamp = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Name = c.String(maxLength: 256),
                        Version = c.Int(nullable: false),
                        ProgramKey = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Join table with its own identity key instead of a composite key. Nothing stops the
            // same tenant and program pair from appearing twice. The foreign keys are added
            // without cascade delete, so deleting a referenced tenant or program fails while
            // linking rows remain.
            CreateTable(
                "dbo.DbTenantProgram",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Tenant_Id = c.Guid(nullable: false),
                        Program_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.DbProgram", t => t.Program_Id)
                .ForeignKey("dbo.DbTenant", t => t.Tenant_Id)
                .Index(t => t.Tenant_Id)
                .Index(t => t.Program_Id);
            
        }
        
        /// <summary>
        /// Reverses Up, but the order matters because SQL Server refuses to drop a table that a
        /// foreign key still references.
        /// </summary>
        public override void Down()
        {
            // The constraints go first, so neither dbo.DbTenant nor dbo.DbProgram is blocked by
            // the join table's references.
            DropForeignKey("dbo.DbTenantProgram", "Tenant_Id", "dbo.DbTenant");
            DropForeignKey("dbo.DbTenantProgram", "Program_Id", "dbo.DbProgram");
            DropIndex("dbo.DbTenantProgram", new[] { "Program_Id" });
            DropIndex("dbo.DbTenantProgram", new[] { "Tenant_Id" });
            // The join table is dropped before dbo.DbProgram, since its Program_Id column
            // referenced that table.
            DropTable("dbo.DbTenantProgram");
            DropTable("dbo.DbProgram");
            DropTable("dbo.Config");
        }
    }
}
