namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class EfUserPushNotificationDevices1 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfUserPushNotificationDevices1));
        
        string IMigrationMetadata.Id
        {
            get { return "201411211050470_EfUserPushNotificationDevices1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
