namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class EfFederationInitial : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfFederationInitial));
        
        string IMigrationMetadata.Id
        {
            get { return "201709290956020_EfFederationInitial"; }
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
            Sql("IF OBJECT_ID('dbo.EfFederationSettings', 'U') IS NOT NULL DROP TABLE dbo.EfFederationSettings");
            CreateTable(
                "dbo.EfFederationSettings",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CertificateName = c.String(maxLength: 100),
                        CertificatePassword = c.String(maxLength: 255),
                        RemoteHost = c.String(maxLength: 100),
                        RemoteHostPort = c.Int(nullable: false),
                        LocalHostName = c.String(maxLength: 100),
                        LocalHostPort = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
        }
        
        public override void Down()
        {
            DropTable("dbo.EfFederationSettings");
        }
    }
}
