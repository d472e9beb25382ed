/*
 * Records one push notification subscription of a user's device, with its application type,
 * platform, accepted message types, subscription id and language, stored in the
 * EfUserPushNotificationDevices table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using CALBEREL.Atlas.EfDataModel;

namespace CALBEREL.Atlas.EfDataModel
{
  public class EfUserPushNotificationDevices
  {
    public EfUserPushNotificationDevices()
    {
    }

    /// <summary>
    /// ForeignKey names UserId as the property that links each row to its EfUserProxy.
    /// </summary>
    [ForeignKey("UserId")]
    public EfUserProxy User { get; set; }

    public Guid UserId { get; set; }

    public EfPNApplicationTypes ApplicationTypeId { get; set; }

    public EfPNPlatforms Platform { get; set; }

    public EfPNMessageTypes MessageTypes { get; set; }

    [Required(AllowEmptyStrings = false), MaxLength(256)]
    public string SubscriptionId { get; set; }

    public DateTime Created { get; set; }

    [Required]
    public DateTime Changed { get; set; }

    /// <summary>
    /// Die vom Benutzer verwendete Sprache.
    /// </summary>
    public string Language
    {
      get;
      set;
    }
    public static void OnModelCreating(DbModelBuilder modelBuilder)
    {
      // A user may hold the same subscription id once per platform; a second row with equal
      // UserId, Platform and SubscriptionId fails as a duplicate key.
      modelBuilder.Entity<EfUserPushNotificationDevices>().HasKey(e => new { e.UserId, e.Platform, e.SubscriptionId });
      modelBuilder.Entity<EfUserPushNotificationDevices>().ToTable("EfUserPushNotificationDevices");
      // Computed, so Entity Framework leaves Created out of inserts and updates and reads the
      // database's value back.
      modelBuilder.Entity<EfUserPushNotificationDevices>().Property(e => e.Created).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);
    }
  }
}
