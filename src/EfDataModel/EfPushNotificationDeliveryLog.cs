using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
  /// <summary>
  /// A push notification delivery log entry.
  /// </summary>
  public class EfPushNotificationDeliveryLog
  {
    // -------------------------------------------------------------------
    public int Id { get; set; }


    /// <summary>
    /// The datetime when the notification was created.
    /// </summary>
    public DateTime CreatedAt { get; set; }

    /// <summary>
    /// The datetime when the notification has been queued to Azure Notification Hub.
    /// </summary>
    public DateTime? QueuedAt { get; set; }

    /// <summary>
    /// The user's guid.
    /// </summary>
    public Guid UserGuid { get; set; }

    /// <summary>
    /// The user's name or display name.
    /// </summary>
    [MaxLength(256)]
    public string UserName { get; set; }

    /// <summary>
    /// The device subscription id.
    /// </summary>
    [MaxLength(256)]
    public string SubscriptionId { get; set; }

    /// <summary>
    /// The device platform.
    /// </summary>
    [MaxLength(256)]
    public string Platform { get; set; }

    /// <summary>
    /// The device's app type.
    /// </summary>
    [MaxLength(256)]
    public string ApplicationType { get; set; }
    
    /// <summary>
    /// The notification message type.
    /// </summary>
    [MaxLength(256)]
    public string MessageType { get; set; }

    /// <summary>
    /// The push notification status.
    /// </summary>
    [MaxLength(256)]
    public string Status { get; set; }
    
    /// <summary>
    /// The datetime when the notification was delivered to APN/GCM/WNS.
    /// </summary>
    public DateTime? DeliveredAt { get; set; }

    /// <summary>
    /// The datetime when the notification has failed to reach APN/GCM/WNS.
    /// </summary>
    public DateTime? FailedAt { get; set; }

    /// <summary>
    /// The notification failure reason.
    /// </summary>
    [MaxLength(256)]
    public string FailureReason { get; set; }

    /// <summary>
    /// Additional error details.
    /// </summary>
    [MaxLength(4000)]
    public string ErrorDetails { get; set; }

    /// <summary>
    /// The passed badge.
    /// </summary>
    public int? Badge { get; set; }

    /// <summary>
    /// For incoming call notifications, the name of the caller.
    /// </summary>
    [MaxLength(256)]
    public string CallerName { get; set; }

    /// <summary>
    /// For incoming call notifications, the number of the caller.
    /// </summary>
    [MaxLength(256)]
    public string CallerNumber { get; set; }

    /// <summary>
    /// For incoming call notifications, the call id.
    /// </summary>
    [MaxLength(256)]
    public string CallId { get; set; }

    /// <summary>
    /// For instant message notifications, the sender name.
    /// </summary>
    [MaxLength(256)]
    public string SenderName { get; set; }

    /// <summary>
    /// For instant message notifications, the sender XMPP address.
    /// </summary>
    [MaxLength(256)]
    public string SenderXmppAddress { get; set; }

    // -------------------------------------------------------------------
    public static void OnModelCreating(DbModelBuilder modelBuilder)
    {
      // The log copies platform, type and status as plain strings, so its rows keep no foreign key
      // to the device table.
      modelBuilder.Entity<EfPushNotificationDeliveryLog>().ToTable("EfPushNotificationDeliveryLog");
      // Int key that the database assigns as an identity; Id stays 0 in memory until SaveChanges
      // returns.
      modelBuilder.Entity<EfPushNotificationDeliveryLog>().HasKey(ent => ent.Id);
      // Identity generation means inserts must leave Id unset; an explicit value is not written.
      modelBuilder.Entity<EfPushNotificationDeliveryLog>().Property(ent => ent.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
    }
  }
}
