namespace CALBEREL.Atlas.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class EfUserPushNotificationDevices4 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfUserPushNotificationDevices4));
        
        string IMigrationMetadata.Id
        {
            get { return "201703151029584_EfUserPushNotificationDevices4"; }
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
            Sql(string.Format(@"UPDATE [dbo].[EfUserPushNotificationDevices] SET [MessageTypes] |= {0} WHERE [MessageTypes] IN ({1}, {2}) AND [Platform] != {3}", 65536, 1, 63, 2));
        }
        
        public override void Down()
        {
            Sql(string.Format(@"UPDATE [dbo].[EfUserPushNotificationDevices] SET [MessageTypes] &= ~{0} WHERE [Platform] != {1}",
                65536, 2));
        }
    }
}
