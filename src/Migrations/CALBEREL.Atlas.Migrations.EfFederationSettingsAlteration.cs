namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class EfFederationSettingsAlteration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfFederationSettingsAlteration));
        
        string IMigrationMetadata.Id
        {
            get { return "201709291000489_EfFederationSettingsAlteration"; }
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
            AddColumn("dbo.EfFederationSettings", "CertificateThumbprint", c => c.String(maxLength: 100));
            AddColumn("dbo.EfFederationSettings", "LocalHostPortocol", c => c.String(maxLength: 100));
            AddColumn("dbo.EfFederationSettings", "RemoteHostName", c => c.String(maxLength: 100));
            AddColumn("dbo.EfFederationSettings", "RemoteHostIP", c => c.String(maxLength: 100));
            AddColumn("dbo.EfFederationSettings", "RemoteHostPortocol", c => c.String(maxLength: 100));
            DropColumn("dbo.EfFederationSettings", "CertificateName");
            DropColumn("dbo.EfFederationSettings", "RemoteHost");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EfFederationSettings", "RemoteHost", c => c.String(maxLength: 100));
            AddColumn("dbo.EfFederationSettings", "CertificateName", c => c.String(maxLength: 100));
            DropColumn("dbo.EfFederationSettings", "RemoteHostPortocol");
            DropColumn("dbo.EfFederationSettings", "RemoteHostIP");
            DropColumn("dbo.EfFederationSettings", "RemoteHostName");
            DropColumn("dbo.EfFederationSettings", "LocalHostPortocol");
            DropColumn("dbo.EfFederationSettings", "CertificateThumbprint");
        }
    }
}
