using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class EfUserPushNotificationDevices : IMigrationMetadata
    {
        readonly ResourceManager Resources = new ResourceManager(typeof(EfUserPushNotificationDevices));
    
        string IMigrationMetadata.Id
        {
            get { return "201408210950196_EfUserPushNotificationDevices"; }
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
