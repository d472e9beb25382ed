namespace CALBEREL.Atlas.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class EfReminder_NotifiedWhenPresent : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EfReminder_NotifiedWhenPresent));
        
        string IMigrationMetadata.Id
        {
            get { return "202002111828452_EfReminder_NotifiedWhenPresent"; }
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
