/*
 * Entity Framework 6 entity storing a named integer setting under a Guid key; OnModelCreating maps
 * it to a table named after the class, keyed by SettingId.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public class EfCallCenterGlobalSettings
    {
        public System.Guid SettingId { get; set; }
        public string SettingName { get; set; }
        public int SettingValue { get; set; }

        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterGlobalSettings>().ToTable(typeof(EfCallCenterGlobalSettings).Name);
            modelBuilder.Entity<EfCallCenterGlobalSettings>()
                .HasKey(s => s.SettingId);
        }
    }
}
