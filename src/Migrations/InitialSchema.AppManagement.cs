/*
 * Builds the initial database schema as an Entity Framework code-first migration, with Up creating
 * fourteen tables and Down removing the same fourteen. Appm is the hub: Translations, Stage,
 * PinConfig and AppCategory each hold a non-null ApplicationId that references it with cascade
 * delete, and Appm itself references ResourceUrl the same way. Translations and Stage also point
 * at Language through optional codes, while the remaining tables stand alone with no foreign keys.
 * Down undoes Up by first removing every foreign key, then the indexes on those key columns, then
 * the tables. The designer half of this partial class supplies the migration id and target model
 * that the migrator uses to track whether this step has been applied.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialSchema : DbMigration
    {
        /// <summary>
        /// Applies the migration. Each CreateTable call takes an anonymous type whose property
        /// names become column names, then chains the primary key, foreign keys and indexes. A
        /// string column without maxLength becomes an unbounded text column, and a Boolean or
        /// DateTime without nullable: false accepts NULL.
        /// </summary>
        public override void Up()
        {
            // Creates the central application table. Its Guid key is marked identity, so the
            // database fills it in on insert. ResourceId must always name an existing ResourceUrl
            // row, and with cascade delete, removing that row also removes the Appm rows using it.
            // Those deletes cascade again into Translations, Stage, PinConfig and AppCategory, so
            // deleting one ResourceUrl can clear rows in five tables. The extra index on
            // ResourceId speeds that lookup and the join back to ResourceUrl.
            CreateTable(
                "dbo.Appm",
                c => new
                    {
                        ApplicationId = c.Guid(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        UpdatedAt = c.DateTime(nullable: false),
                        Code = c.Int(nullable: false),
                        Version = c.Int(nullable: false),
                        Type = c.String(),
                        PpmGuid = c.Guid(nullable: false),
                        FirstUsageTime = c.Int(nullable: false),
                        LastUsageTime = c.Int(nullable: false),
                        Deleted = c.Int(nullable: false),
                        Enabled = c.Int(nullable: false),
                        Visible = c.Int(nullable: false),
                        PublisherGuid = c.Guid(nullable: false),
                        ResourceId = c.Guid(nullable: false),
                        IsPublic = c.Boolean(nullable: false),
                        IsNative = c.Boolean(nullable: false),
                        IsCalberelPartner = c.Boolean(nullable: false),
                        Platform = c.Int(nullable: false),
                        ContactName = c.String(),
                        ContactEMail = c.String(),
                        ContactPhone = c.String(),
                        Publisher = c.String(),
                        Name = c.String(),
                        PackageName = c.String(),
                        IsDeployed = c.Boolean(nullable: false),
                        LicenseState = c.Int(nullable: false),
                        UsageState = c.Int(nullable: false),
                        IsCalberel = c.Boolean(nullable: false),
                        LocalCheckSum = c.String(),
                        CurrentCheckSum = c.String(),
                        Image = c.Binary(),
                        DetailsETag = c.String(maxLength: 128),
                        ModifiedAt = c.DateTime(),
                        DetailsModifiedAt = c.DateTime(),
                        MetaDataAge = c.Int(nullable: false),
                        DetailsMetaDataAge = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ApplicationId)
                .ForeignKey("dbo.ResourceUrl", t => t.ResourceId, cascadeDelete: true)
                .Index(t => t.ResourceId);
            
            // Holds the URL and icon URL that Appm rows reference through ResourceId. One
            // ResourceUrl row may be shared by several Appm rows, because nothing here makes
            // Appm.ResourceId unique.
            CreateTable(
                "dbo.ResourceUrl",
                c => new
                    {
                        ResourceId = c.Guid(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        UpdatedAt = c.DateTime(nullable: false),
                        Code = c.Int(nullable: false),
                        Version = c.Int(nullable: false),
                        Type = c.String(),
                        Url = c.String(),
                        IconUrl = c.String(),
                    })
                .PrimaryKey(t => t.ResourceId);
            
            // Holds only a language code as its key. The 128-character limit matters: the Language
            // and CultureLanguage columns in Translations and Stage use the same length so they
            // can serve as foreign keys and be indexed.
            CreateTable(
                "dbo.Language",
                c => new
                    {
                        LanguageCode = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.LanguageCode);
            
            // Stores per-language Publisher and Name values for an Appm row. Language is nullable
            // and its foreign key has no cascade, so a Language row still referenced here cannot
            // be deleted. A translation with no language code is allowed. Deleting the owning Appm
            // row removes its translations.
            CreateTable(
                "dbo.Translations",
                c => new
                    {
                        TranslationsId = c.Guid(nullable: false, identity: true),
                        ApplicationId = c.Guid(nullable: false),
                        Language = c.String(maxLength: 128),
                        Publisher = c.String(),
                        Name = c.String(),
                        ChangedAt = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.TranslationsId)
                .ForeignKey("dbo.Appm", t => t.ApplicationId, cascadeDelete: true)
                .ForeignKey("dbo.Language", t => t.Language)
                .Index(t => t.ApplicationId)
                .Index(t => t.Language);
            
            // Stage rows take an int identity key, unlike the Guid keys of Appm and Translations.
            // Like Translations, they belong to one Appm row (cascade delete) and optionally to
            // one Language through CultureLanguage, which has no cascade.
            CreateTable(
                "dbo.Stage",
                c => new
                    {
                        StageCode = c.Int(nullable: false, identity: true),
                        Id = c.String(),
                        ApplicationId = c.Guid(nullable: false),
                        CultureLanguage = c.String(maxLength: 128),
                        Url = c.String(),
                        Name = c.String(),
                        Version = c.Int(nullable: false),
                        LocalIconImage = c.String(),
                    })
                .PrimaryKey(t => t.StageCode)
                .ForeignKey("dbo.Appm", t => t.ApplicationId, cascadeDelete: true)
                .ForeignKey("dbo.Language", t => t.CultureLanguage)
                .Index(t => t.ApplicationId)
                .Index(t => t.CultureLanguage);
            
            // Stores pin settings per Appm row. PinOnStart and ShowInPinPage are nullable, so a
            // row can leave either setting unspecified rather than false. TileSize is limited to
            // 32 characters.
            CreateTable(
                "dbo.PinConfig",
                c => new
                    {
                        PinConfigCode = c.Int(nullable: false, identity: true),
                        ApplicationId = c.Guid(nullable: false),
                        ScopePos = c.Int(nullable: false),
                        PinOnStart = c.Boolean(),
                        ShowInPinPage = c.Boolean(),
                        TileSize = c.String(maxLength: 32),
                        TileImageUrl = c.String(),
                    })
                .PrimaryKey(t => t.PinConfigCode)
                .ForeignKey("dbo.Appm", t => t.ApplicationId, cascadeDelete: true)
                .Index(t => t.ApplicationId);
            
            // Links an Appm row to a category number. Only ApplicationId has a foreign key;
            // CategoryCode has none, so removing a Category row leaves matching AppCategory rows
            // in place.
            CreateTable(
                "dbo.AppCategory",
                c => new
                    {
                        AppCategoryCode = c.Int(nullable: false, identity: true),
                        ApplicationId = c.Guid(nullable: false),
                        CategoryCode = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AppCategoryCode)
                .ForeignKey("dbo.Appm", t => t.ApplicationId, cascadeDelete: true)
                .Index(t => t.ApplicationId);
            
            // Holds a category number generated by the database and a free-text Tag.
            CreateTable(
                "dbo.Category",
                c => new
                    {
                        CategoryCode = c.Int(nullable: false, identity: true),
                        Tag = c.String(),
                    })
                .PrimaryKey(t => t.CategoryCode);
            
            // A standalone table with no foreign keys or indexes. OwnerUserId is a required Guid
            // but references no table. LastUpdateAt and ImageTs are stored as text rather than
            // date columns, and ExternalId is capped at 128 characters.
            CreateTable(
                "dbo.Colleagu",
                c => new
                    {
                        ColleagueId = c.Guid(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        AdUserId = c.String(),
                        ImportedFrom = c.String(),
                        ExternalId = c.String(maxLength: 128),
                        LastUpdateAt = c.String(),
                        Tag = c.String(),
                        DisplayName = c.String(),
                        ImageUrl = c.String(),
                        BusinessPhones = c.String(),
                        GivenName = c.String(),
                        JobTitle = c.String(),
                        Mail = c.String(),
                        MobilePhone = c.String(),
                        OfficeLocation = c.String(),
                        PreferredLanguage = c.String(),
                        Surname = c.String(),
                        UserPrincipalName = c.String(),
                        ImageTs = c.String(),
                        ContactUrl = c.String(),
                        CreatedAt = c.DateTime(nullable: false),
                        UpdatedAt = c.DateTime(nullable: false),
                        Code = c.Int(nullable: false),
                        Version = c.Int(nullable: false),
                        Type = c.String(),
                        ETag = c.String(),
                        HasImage = c.Boolean(nullable: false),
                        IsValid = c.Boolean(nullable: false),
                        MetaDataAge = c.Int(nullable: false),
                        UserAccountControl = c.Int(nullable: false),
                        OwnerUserId = c.Guid(nullable: false),
                        StereotypesValue = c.Int(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        IsBlocked = c.Boolean(nullable: false),
                        TargetMode = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ColleagueId);
            
            // Stores key/value text pairs. PropertyKey is capped at 128 characters, and the schema
            // does not make it unique, so one key can appear more than once.
            CreateTable(
                "dbo.DbProperty",
                c => new
                    {
                        DbPropertyId = c.Int(nullable: false, identity: true),
                        PropertyKey = c.String(maxLength: 128),
                        PropertyValue = c.String(),
                    })
                .PrimaryKey(t => t.DbPropertyId);
            
            // Has the same leading audit columns as Appm and ResourceUrl (Guid, CreatedAt,
            // UpdatedAt, Code, Version, Type) plus a Name.
            CreateTable(
                "dbo.Info",
                c => new
                    {
                        InfoId = c.Guid(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        UpdatedAt = c.DateTime(nullable: false),
                        Code = c.Int(nullable: false),
                        Version = c.Int(nullable: false),
                        Type = c.String(),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.InfoId);
            
            // Code is the key but is not marked identity, so every insert must supply its own
            // unique value.
            CreateTable(
                "dbo.Old1",
                c => new
                    {
                        Code = c.Int(nullable: false),
                        Bez = c.String(),
                        BezCol = c.String(),
                        SearchMember = c.String(),
                        SucheSich = c.String(),
                    })
                .PrimaryKey(t => t.Code);
            
            // Like Old1, this table is keyed by a caller-supplied Code with no identity.
            // PasswordChgTime is the only nullable date. Major, Minor and DevAuthType are required
            // integers.
            CreateTable(
                "dbo.OldData",
                c => new
                    {
                        Code = c.Int(nullable: false),
                        Name = c.String(),
                        Hostname = c.String(),
                        Major = c.Int(nullable: false),
                        Minor = c.Int(nullable: false),
                        IpAddress = c.String(),
                        Port = c.String(),
                        StartupTime = c.String(),
                        Vendor = c.String(),
                        OsType = c.String(),
                        OsRelease = c.String(),
                        OsArch = c.String(),
                        DeviceGuid = c.String(),
                        DeviceName = c.String(),
                        DeviceModel = c.String(),
                        MfsLogin = c.String(),
                        MfsPassword = c.String(),
                        DevAuthType = c.Int(nullable: false),
                        UserId = c.String(),
                        PasswordChgTime = c.DateTime(),
                        SearchMember = c.String(),
                        SucheSich = c.String(),
                    })
                .PrimaryKey(t => t.Code);
            
            // The key is the string Id (required, at most 128 characters), not the Guid column.
            // RowVersion is a SQL Server rowversion: an 8-byte value the database sets on every
            // insert and update, so the application never writes it. ParentGuid and ReferenceGuid
            // are nullable and have no foreign keys, so they are not checked against any table.
            CreateTable(
                "dbo.Entry",
                c => new
                    {
                        Guid = c.Guid(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        UpdatedAt = c.DateTime(nullable: false),
                        ChangedAt = c.DateTime(nullable: false),
                        Code = c.Int(nullable: false),
                        Version = c.Int(nullable: false),
                        Type = c.String(),
                        OwnerGuid = c.Guid(nullable: false),
                        Name = c.String(),
                        State = c.Int(nullable: false),
                        Kind = c.Int(nullable: false),
                        Flags = c.Int(nullable: false),
                        ParentGuid = c.Guid(),
                        ReferenceGuid = c.Guid(),
                        IsEnabled = c.Boolean(nullable: false),
                        IsVisible = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        IsDefault = c.Boolean(nullable: false),
                        Description = c.String(),
                        Tag = c.String(),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        ETag = c.String(),
                        ValidFrom = c.DateTime(),
                        ValidTo = c.DateTime(),
                        Priority = c.Int(),
                        Position = c.Int(),
                        IsPublic = c.Boolean(),
                        IsReadOnly = c.Boolean(),
                        DisplayName = c.String(),
                        Url = c.String(),
                        IconUrl = c.String(),
                        Data = c.String(),
                        Id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Reverts Up. Removing every foreign key before any table lets the tables be dropped
        /// without a constraint blocking the drop, whatever their order.
        /// </summary>
        public override void Down()
        {
            // These two keys reference Language. They must go before Language is dropped, and
            // since neither cascades, any row still pointing at a language would otherwise block
            // it.
            DropForeignKey("dbo.Stage", "CultureLanguage", "dbo.Language");
            DropForeignKey("dbo.Translations", "Language", "dbo.Language");
            // These four steps remove the cascading links from the child tables to Appm, then the
            // next removes Appm's own link to ResourceUrl.
            DropForeignKey("dbo.AppCategory", "ApplicationId", "dbo.Appm");
            DropForeignKey("dbo.PinConfig", "ApplicationId", "dbo.Appm");
            DropForeignKey("dbo.Stage", "ApplicationId", "dbo.Appm");
            DropForeignKey("dbo.Translations", "ApplicationId", "dbo.Appm");
            DropForeignKey("dbo.Appm", "ResourceId", "dbo.ResourceUrl");
            // Drops the indexes that Up created alongside each foreign key, once the constraints
            // over those columns are gone.
            DropIndex("dbo.AppCategory", new[] { "ApplicationId" });
            DropIndex("dbo.PinConfig", new[] { "ApplicationId" });
            DropIndex("dbo.Stage", new[] { "CultureLanguage" });
            DropIndex("dbo.Stage", new[] { "ApplicationId" });
            DropIndex("dbo.Translations", new[] { "Language" });
            DropIndex("dbo.Translations", new[] { "ApplicationId" });
            DropIndex("dbo.Appm", new[] { "ResourceId" });
            // Tables are dropped in the reverse of their creation order, ending with Appm.
            DropTable("dbo.Entry");
            DropTable("dbo.OldData");
            DropTable("dbo.Old1");
            DropTable("dbo.Info");
            DropTable("dbo.DbProperty");
            DropTable("dbo.Colleagu");
            DropTable("dbo.Category");
            DropTable("dbo.AppCategory");
            DropTable("dbo.PinConfig");
            DropTable("dbo.Stage");
            DropTable("dbo.Translations");
            DropTable("dbo.Language");
            DropTable("dbo.ResourceUrl");
            DropTable("dbo.Appm");
        }
    }
}
