using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace CALBEREL.Atlas.Migrations
{
    public sealed partial class InitialSchema : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.EfAdminLogEntry",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Created = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                        Text = c.String(maxLength: 256),
                        Admin = c.String(),
                        User = c.String(),
                        Action = c.String(),
                        ClientAppId = c.String(),
                        IsInternal = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .Index(t => t.Created, name: "IDX_Created")
                .Index(t => t.Admin, name: "IDX_Admin");
            
            CreateTable(
                "dbo.EfJournalContact",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        JSON = c.String(maxLength: 4000),
                        JSONExtensionData = c.String(),
                        ExtensionVersion = c.String(),
                        LastChanged = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        FkUserProxyGuid = c.Guid(nullable: false),
                        TableName = c.String(maxLength: 256),
                        ChangeMasterGuid = c.String(maxLength: 256),
                        PushTableName = c.String(maxLength: 256),
                        PushMessageGuid = c.String(maxLength: 256),
                        PushToken = c.String(maxLength: 256),
                        PushCategory = c.String(maxLength: 256),
                        PushDeviceId = c.String(maxLength: 256),
                        PushAppType = c.String(maxLength: 256),
                        PushAppId = c.String(maxLength: 256),
                        PushAppVersion = c.String(maxLength: 256),
                        PushUserGuid = c.String(maxLength: 256),
                        PushMessageText = c.String(maxLength: 256),
                        PushMessageBody = c.String(maxLength: 256),
                        PushTimestampBornUTC = c.String(maxLength: 256),
                        FamilyName = c.String(maxLength: 256),
                        GivenName = c.String(maxLength: 256),
                        Mail = c.String(maxLength: 256),
                        TelephoneNumber = c.String(maxLength: 256),
                        DisplayName = c.String(maxLength: 256),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfUserProxy", t => t.FkUserProxyGuid, cascadeDelete: true)
                .Index(t => t.FkUserProxyGuid);
            
            CreateTable(
                "dbo.EfJournalEntry",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        DtCreated = c.DateTime(nullable: false),
                        DtModified = c.DateTime(nullable: false),
                        RowChangedDTUTCOnMobile = c.DateTime(nullable: false),
                        ModificationCount = c.Int(nullable: false),
                        Permissions = c.Int(nullable: false),
                        TableName = c.String(),
                        FkUserProxyGuid = c.Guid(nullable: false),
                        AppType = c.String(),
                        Flags = c.Int(nullable: false),
                        Compression = c.Int(nullable: false),
                        CompressionVersion = c.Int(nullable: false),
                        FkPartnerJournalContact = c.Guid(),
                        FkPartnerUserContact = c.Guid(),
                        Read = c.Boolean(nullable: false),
                        Write = c.Boolean(nullable: false),
                        CompressionSyncExclude = c.Boolean(nullable: false),
                        IsDeletedOnMobile = c.Boolean(nullable: false),
                        AppId = c.String(),
                        AppVersion = c.String(),
                        LastChanged = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        JSON = c.String(),
                        DtUTCCreated = c.DateTime(),
                        DtUTCModified = c.DateTime(),
                        RowState = c.Int(),
                        ServerStaleDataCheckSuppressedReasonMask = c.Int(),
                        CheckIfStaleDataWasProcessedOnMobileSuppressed = c.Boolean(),
                        Visible = c.Boolean(),
                        DeviceId = c.String(),
                        OperationSystem = c.String(),
                        RowChangedUserName = c.String(),
                        JSONExtensionData = c.String(),
                        RowChangedClientGuid = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfJournalContact", t => t.FkPartnerJournalContact)
                .ForeignKey("dbo.EfUserContact", t => t.FkPartnerUserContact)
                .ForeignKey("dbo.EfUserProxy", t => t.FkUserProxyGuid, cascadeDelete: true)
                .Index(t => t.DtCreated, name: "IDX_DtCreated")
                .Index(t => t.FkUserProxyGuid)
                .Index(t => t.FkPartnerJournalContact)
                .Index(t => t.FkPartnerUserContact);
            
            CreateTable(
                "dbo.EfUserContact",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        DtCreated = c.DateTime(nullable: false),
                        DtModified = c.DateTime(nullable: false),
                        LastChanged = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        FamilyName = c.String(maxLength: 256),
                        GivenName = c.String(maxLength: 256),
                        Mail = c.String(maxLength: 256),
                        TelephoneNumber = c.String(maxLength: 256),
                        IsManager = c.String(maxLength: 256),
                        IsManagedBy = c.String(maxLength: 256),
                        DisplayName = c.String(maxLength: 256),
                        Company = c.String(maxLength: 256),
                        Department = c.String(maxLength: 256),
                        MobileNumber = c.String(maxLength: 256),
                        Title = c.String(maxLength: 256),
                        Office = c.String(maxLength: 256),
                        PartnerJournalGuid = c.String(maxLength: 256),
                        PartnerUserGuid = c.String(maxLength: 256),
                        GroupGuidList = c.String(maxLength: 256),
                        GroupNameList = c.String(maxLength: 256),
                        JSONExtensionData = c.String(maxLength: 256),
                        ExtensionVersion = c.String(maxLength: 256),
                        ExtensionName = c.String(maxLength: 256),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
            CreateTable(
                "dbo.EfRosterGroup",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        DtCreated = c.DateTime(nullable: false),
                        LastChanged = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Name = c.String(maxLength: 256),
                        GroupIndex = c.Int(nullable: false),
                        FkUserProxyGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfUserProxy", t => t.FkUserProxyGuid)
                .Index(t => t.FkUserProxyGuid);
            
            CreateTable(
                "dbo.EfRosterContact",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        DtCreated = c.DateTime(nullable: false),
                        DtModified = c.DateTime(nullable: false),
                        JSON = c.String(maxLength: 4000),
                        LastChanged = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        FkUserProxyGuid = c.Guid(nullable: false),
                        FamilyName = c.String(maxLength: 256),
                        GivenName = c.String(maxLength: 256),
                        Mail = c.String(maxLength: 256),
                        TelephoneNumber = c.String(maxLength: 256),
                        IsManager = c.String(maxLength: 256),
                        IsManagedBy = c.String(maxLength: 256),
                        DisplayName = c.String(maxLength: 256),
                        Company = c.String(maxLength: 256),
                        Department = c.String(maxLength: 256),
                        MobileNumber = c.String(maxLength: 256),
                        Title = c.String(maxLength: 256),
                        Office = c.String(maxLength: 256),
                        PartnerJournalGuid = c.String(maxLength: 256),
                        PartnerUserGuid = c.String(maxLength: 256),
                        GroupNameList = c.String(maxLength: 256),
                        JournalContactGuid = c.String(maxLength: 256),
                        JSONExtensionData = c.String(maxLength: 256),
                        ExtensionVersion = c.String(maxLength: 256),
                        ExtensionName = c.String(maxLength: 256),
                    })
                .PrimaryKey(t => t.ObjectGuid)
                .ForeignKey("dbo.EfUserProxy", t => t.FkUserProxyGuid, cascadeDelete: true)
                .Index(t => t.FkUserProxyGuid);
            
            CreateTable(
                "dbo.EfUserProxy",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        DtCreated = c.DateTime(nullable: false),
                        DtModified = c.DateTime(nullable: false),
                        LastChanged = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        UserName = c.String(),
                        Unit = c.String(),
                        CredPartnerGuid = c.Guid(nullable: false),
                        PartnerUserGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
            CreateTable(
                "dbo.EfRosterGroupsAndRosterContacts",
                c => new
                    {
                        FKRosterGroupGuid = c.Guid(nullable: false),
                        FKContactGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.FKRosterGroupGuid, t.FKContactGuid })
                .ForeignKey("dbo.EfRosterGroup", t => t.FKRosterGroupGuid, cascadeDelete: true)
                .ForeignKey("dbo.EfRosterContact", t => t.FKContactGuid, cascadeDelete: true)
                .Index(t => t.FKRosterGroupGuid)
                .Index(t => t.FKContactGuid);
            
            CreateTable(
                "dbo.EfRosterGroupsAndUserContacts",
                c => new
                    {
                        FKRosterGroupGuid = c.Guid(nullable: false),
                        FKUserContactGuid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.FKRosterGroupGuid, t.FKUserContactGuid })
                .ForeignKey("dbo.EfRosterGroup", t => t.FKRosterGroupGuid, cascadeDelete: true)
                .ForeignKey("dbo.EfUserContact", t => t.FKUserContactGuid, cascadeDelete: true)
                .Index(t => t.FKRosterGroupGuid)
                .Index(t => t.FKUserContactGuid);
            
        }
    }
}
