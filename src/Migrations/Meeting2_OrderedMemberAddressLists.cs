namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class Meeting2_OrderedMemberAddressLists : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Meeting2_OrderedMemberAddressLists));

        string IMigrationMetadata.Id
        {
            get { return "202507081703275_Meeting2_OrderedMemberAddressLists"; }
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
            AddColumn("dbo.EfATCMeetingMember", "ContactInfo_EMailAddresses", c => c.String());
            AddColumn("dbo.EfATCMeetingMember", "ContactInfo_TelephoneNumbers", c => c.String());

            Sql(@"
                UPDATE member
                SET ContactInfo_EMailAddresses = sub.EmailsJson
                FROM [dbo].[EfATCMeetingMember] member
                CROSS APPLY (
                    SELECT '[' + STRING_AGG('""' + REPLACE(REPLACE(mail.Email, '\', '\\'), '""', '\""') + '""', ',') + ']' AS EmailsJson
                    FROM [dbo].[EfATCMeetingMemberEmailAddress] mail
                    WHERE mail.MeetingMemberObjectGuid = member.ObjectGuid
                ) sub
            ");

            Sql(@"
                UPDATE member
                SET ContactInfo_TelephoneNumbers = sub.TelephoneNumbersJson
                FROM [dbo].[EfATCMeetingMember] member
                CROSS APPLY (
                    SELECT '[' + STRING_AGG('""' + REPLACE(REPLACE(telNumber.TelephoneNumber, '\', '\\'), '""', '\""') + '""', ',') + ']' AS TelephoneNumbersJson
                    FROM [dbo].[EfATCMeetingMemberTelephoneNumber] telNumber
                    WHERE telNumber.MeetingMemberObjectGuid = member.ObjectGuid
                ) sub
            ");
            
            DropForeignKey("dbo.EfATCMeetingMemberEmailAddress", "MeetingMemberObjectGuid", "dbo.EfATCMeetingMember");
            DropForeignKey("dbo.EfATCMeetingMemberTelephoneNumber", "MeetingMemberObjectGuid", "dbo.EfATCMeetingMember");
            DropIndex("dbo.EfATCMeetingMemberEmailAddress", new[] { "MeetingMemberObjectGuid" });
            DropIndex("dbo.EfATCMeetingMemberTelephoneNumber", new[] { "MeetingMemberObjectGuid" });
            DropTable("dbo.EfATCMeetingMemberEmailAddress");
            DropTable("dbo.EfATCMeetingMemberTelephoneNumber");
        }

        public override void Down()
        {
            CreateTable(
                "dbo.EfATCMeetingMemberTelephoneNumber",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false, identity: true),
                        MeetingMemberObjectGuid = c.Guid(nullable: false),
                        TelephoneNumber = c.String(),
                        Created = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
            CreateTable(
                "dbo.EfATCMeetingMemberEmailAddress",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false, identity: true),
                        MeetingMemberObjectGuid = c.Guid(nullable: false),
                        Email = c.String(),
                        Created = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
            CreateIndex("dbo.EfATCMeetingMemberTelephoneNumber", "MeetingMemberObjectGuid");
            CreateIndex("dbo.EfATCMeetingMemberEmailAddress", "MeetingMemberObjectGuid");
            AddForeignKey("dbo.EfATCMeetingMemberTelephoneNumber", "MeetingMemberObjectGuid", "dbo.EfATCMeetingMember", "ObjectGuid", cascadeDelete: true);
            AddForeignKey("dbo.EfATCMeetingMemberEmailAddress", "MeetingMemberObjectGuid", "dbo.EfATCMeetingMember", "ObjectGuid", cascadeDelete: true);

            Sql(@"
                INSERT INTO [dbo].[EfATCMeetingMemberEmailAddress] ([ObjectGuid], [MeetingMemberObjectGuid], [Email], [Created])
                SELECT NEWID(), member.ObjectGuid, email.value, member.Modified
                FROM [dbo].[EfATCMeetingMember] member
                CROSS APPLY OPENJSON(member.ContactInfo_EMailAddresses) AS email;
            ");

            Sql(@"
                INSERT INTO [dbo].[EfATCMeetingMemberTelephoneNumber] ([ObjectGuid], [MeetingMemberObjectGuid], [TelephoneNumber], [Created])
                SELECT NEWID(), member.ObjectGuid, telNumber.value, member.Modified
                FROM [dbo].[EfATCMeetingMember] member
                CROSS APPLY OPENJSON(member.ContactInfo_TelephoneNumbers) AS telNumber;
            ");
            
            DropColumn("dbo.EfATCMeetingMember", "ContactInfo_TelephoneNumbers");
            DropColumn("dbo.EfATCMeetingMember", "ContactInfo_EMailAddresses");
        }
    }
}
