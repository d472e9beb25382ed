namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class InitialSchema : DbMigration, IMigrationMetadata
    {
        #region Designer Code
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialSchema));

        string IMigrationMetadata.Id
        {
            get { return "201810080807407_InitialSchema"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        #endregion

        public override void Up()
        {
            CreateTable(
                "AtlasExportJob",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        ErrorMsg = c.String(maxLength: 4000),
                        ProcessCode = c.String(),
                        ClusterNode = c.String(),
                        Timestamp = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        ExportProcId = c.Guid(nullable: false),
                        Parameter1 = c.String(maxLength: 256),
                        Parameter2 = c.String(maxLength: 256),
                        Parameter3 = c.String(maxLength: 256),
                        Parameter4 = c.String(maxLength: 256),
                        Parameter5 = c.String(maxLength: 256),
                        Parameter6 = c.String(maxLength: 256),
                        Parameter7 = c.String(maxLength: 256),
                        Parameter8 = c.String(maxLength: 256),
                        Parameter9 = c.String(maxLength: 256),
                        Parameter10 = c.String(maxLength: 256),
                        Parameter11 = c.String(maxLength: 256),
                        Parameter12 = c.String(maxLength: 256),
                        Parameter13 = c.String(maxLength: 256),
                        Parameter14 = c.String(maxLength: 256),
                        Parameter15 = c.String(maxLength: 256),
                        Parameter16 = c.String(maxLength: 256),
                        CreatedUser = c.String(maxLength: 256),
                        ChangedUser = c.String(maxLength: 256),
                        DeletedUser = c.String(maxLength: 256),
                    })
                .PrimaryKey(t => t.Id, name: "PK_AtlasExportJob");

            CreateTable(
                "AtlasExportJobNote",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Created = c.DateTime(nullable: false),
                        CreatedUser = c.String(maxLength: 256),
                        Changed = c.DateTime(nullable: false),
                        ChangedUser = c.String(maxLength: 256),
                        Deleted = c.DateTime(),
                        DeletedUser = c.String(maxLength: 256),
                        Timestamp = c.Binary(nullable: false, fixedLength: true, timestamp: true),
                        AtlasExportJob_Id = c.Guid(nullable: false),
                        Note_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id, name: "PK_AtlasExportJobNote");
            
            CreateTable(
                "NoteAtlasCaregiver",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CaregiverId = c.String(maxLength: 256),
                        CaregiverType = c.String(maxLength: 256),
                        Created = c.DateTime(nullable: false),
                        CreatedUser = c.String(maxLength: 256),
                        Changed = c.DateTime(nullable: false),
                        ChangedUser = c.String(maxLength: 256),
                        Deleted = c.DateTime(),
                        DeletedUser = c.String(maxLength: 256),
                        Timestamp = c.Binary(nullable: false, fixedLength: true, timestamp: true),
                        AtlasProcess_Id = c.Guid(nullable: false),
                        Note_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id, name: "PK_NoteAtlasCaregiver");
            
            CreateTable(
                "NoteAtlasCaregiverJournal",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CaregiverId = c.String(maxLength: 256),
                        CaregiverType = c.String(maxLength: 256),
                        Created = c.DateTime(nullable: false),
                        CreatedUser = c.String(maxLength: 256),
                        Changed = c.DateTime(nullable: false),
                        ChangedUser = c.String(maxLength: 256),
                        Deleted = c.DateTime(),
                        DeletedUser = c.String(maxLength: 256),
                        Timestamp = c.Binary(nullable: false, fixedLength: true, timestamp: true),
                        JournalEntryDayId = c.String(maxLength: 128),
                        JournalEntryId = c.String(maxLength: 128),
                        JournalDay_Id = c.Guid(nullable: false),
                        JournalEntry_Id = c.Guid(nullable: false),
                        Note_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id, name: "PK_NoteAtlasCaregiverJournal");
            
            CreateTable(
                "NoteExternal",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        ExternalSource = c.String(maxLength: 256),
                        ExternalSourceId = c.String(maxLength: 256),
                        Title = c.String(maxLength: 128),
                        Created = c.DateTime(nullable: false),
                        CreatedUser = c.String(maxLength: 256),
                        Changed = c.DateTime(nullable: false),
                        ChangedUser = c.String(maxLength: 256),
                        Deleted = c.DateTime(),
                        DeletedUser = c.String(maxLength: 256),
                        Timestamp = c.Binary(nullable: false, fixedLength: true, timestamp: true),
                        AtlasProcess_Id = c.Guid(nullable: false),
                        Note_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id, name: "PK_NoteExternal");
            
        }
        
        public override void Down()
        {
            DropTable("NoteExternal");
            DropTable("NoteAtlasCaregiverJournal");
            DropTable("NoteAtlasCaregiver");
            DropTable("AtlasExportJobNote");
            DropTable("AtlasExportJob");
        }
    }
}
