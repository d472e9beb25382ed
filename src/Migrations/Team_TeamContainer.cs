/*
 * Creates the EfTeamContainer table with a Guid primary key, two nullable string columns, two
 * required integers and two required timestamps; Down removes the table.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Team_TeamContainer : DbMigration
    {
        public override void Up()
        {
            // ObjectGuid has no identity or default value, so every insert must supply its own
            // key.
            CreateTable(
                "dbo.EfTeamContainer",
                c => new
                    {
                        ObjectGuid = c.Guid(nullable: false),
                        UploadType = c.String(),
                        DownloadType = c.String(),
                        CurrentServerGroupIndex = c.Int(nullable: false),
                        MemberIndex = c.Int(nullable: false),
                        CreationTime = c.DateTime(nullable: false),
                        LastSave = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ObjectGuid);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards all rows stored in it.
            DropTable("dbo.EfTeamContainer");
        }
    }
}
