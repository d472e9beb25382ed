namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class Meeting2_MediaAvailabilityInSettings : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Meeting2_MediaAvailabilityInSettings));

        string IMigrationMetadata.Id
        {
            get { return "202507111420558_Meeting2_MediaAvailabilityInSettings"; }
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
            Sql(
                @"
                UPDATE [dbo].[EfATCMeetingContainer]
                SET [Settings] = JSON_MODIFY (JSON_MODIFY ( [Settings] , '$.MediaAvailabilityBefore' , '00:05:00' ), '$.MediaAvailabilityBeforeEnd' , '00:05:00')
                WHERE [Settings] IS NOT NULL
            ");
            
            Sql(
                @"
                UPDATE [dbo].[EfATCMeetingContainer]
                SET [DefaultSettings] = JSON_MODIFY (JSON_MODIFY ( [DefaultSettings] , '$.MediaAvailabilityBefore' , '00:05:00' ), '$.MediaAvailabilityBeforeEnd' , '00:05:00')
                WHERE [DefaultSettings] IS NOT NULL
            ");

            Sql(
                @"
                UPDATE [dbo].[EfATCMeetingAppointment]
                SET [MeetingSettings] = JSON_MODIFY (JSON_MODIFY ( [MeetingSettings] , '$.MediaAvailabilityBefore' , '' ), 'strict $.MediaAvailabilityBefore' , NULL)
                WHERE [MeetingSettings] IS NOT NULL
            ");

            Sql(
                @"
                UPDATE [dbo].[EfATCMeetingAppointment]
                SET [MeetingSettings] = JSON_MODIFY (JSON_MODIFY ( [MeetingSettings] , '$.MediaAvailabilityBeforeEnd' , '' ), 'strict $.MediaAvailabilityBeforeEnd' , NULL)
                WHERE [MeetingSettings] IS NOT NULL
            ");
            
            DropColumn("dbo.EfATCMeetingContainer", "InitialMedia");
            DropColumn("dbo.EfATCMeetingAppointment", "MediaAvailabilityBefore");
            DropColumn("dbo.EfATCMeetingAppointment", "MediaAvailabilityAfter");
        }
        
        public override void Down()
        {
            Sql(
                @"
                UPDATE [dbo].[EfATCMeetingContainer]
                SET [Settings] = JSON_MODIFY (JSON_MODIFY ( [Settings] , '$.MediaAvailabilityBefore' , NULL ), '$.MediaAvailabilityBeforeEnd' , NULL)
                WHERE [Settings] IS NOT NULL
            ");
            
            Sql(
                @"
                UPDATE [dbo].[EfATCMeetingContainer]
                SET [DefaultSettings] = JSON_MODIFY (JSON_MODIFY ( [DefaultSettings] , '$.MediaAvailabilityBefore' , NULL ), '$.MediaAvailabilityBeforeEnd' , NULL)
                WHERE [DefaultSettings] IS NOT NULL
            ");

            Sql(
                @"
                UPDATE [dbo].[EfATCMeetingAppointment]
                SET [MeetingSettings] = JSON_MODIFY (JSON_MODIFY ( [MeetingSettings] , '$.MediaAvailabilityBefore' , NULL ), '$.MediaAvailabilityBeforeEnd' , NULL)
                WHERE [MeetingSettings] IS NOT NULL
            ");
            
            AddColumn("dbo.EfATCMeetingAppointment", "MediaAvailabilityAfter", c => c.Time(precision: 7));
            AddColumn("dbo.EfATCMeetingAppointment", "MediaAvailabilityBefore", c => c.Time(precision: 7));
            Sql("UPDATE [dbo].[EfATCMeetingAppointment] SET MediaAvailabilityAfter = CAST('00:05:00.0000000' AS time(7))");
            Sql("UPDATE [dbo].[EfATCMeetingAppointment] SET MediaAvailabilityBefore = CAST('00:05:00.0000000' AS time(7))");
            AddColumn("dbo.EfATCMeetingContainer", "InitialMedia", c => c.Int(nullable: false));
        }
    }
}
