using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.EfDataModel
{
	/// <summary>
	/// User Push Notification Do Not Disturb Until Settings
	/// Zeit, zu der die (eigenen) Push-Notifications wieder eingeschaltet wird
	/// </summary>
	public class EfUserPushNotificationDoNotDisturbUntil
	{
		/// <summary />
		public EfUserPushNotificationDoNotDisturbUntil()
		{
		}

		/// <summary />
		[ForeignKey("UserId")]
		public EfUserProxy User { get; set; }

		/// <summary>
		/// GUID of User
		/// </summary>
		[Key]
		public Guid UserId { get; set; }

		/// <summary>
		/// Wann anfangen
		/// - Null = jetzt fangen wir an zu zählen
		/// - MinValue = bereits seit jeher unterdrücken wir Pushnotifications
		/// </summary>
		public DateTime? FromTimestamp { get; set; }

		/// <summary>
		/// Wann aufhören
		/// </summary>
		[Required]
		public DateTime UntilTimestamp { get; set; }

		/// <summary>
		/// Wann der Eintrag zuletzt geändert wurde
		/// </summary>
		[Required]
		public DateTime Changed { get; set; }

		/// <summary>
		/// Prüft, ob die Regel gerade wirkt.
		/// </summary>
		/// <param name="utcNow">Aktuelle Zeit</param>
		/// <returns>Ja, wenn Aktueller Zeitpunkt liegt zwischen <see cref="FromTimestamp" /> und <see cref="UntilTimestamp" /></returns>
		public bool IsActive(DateTime utcNow)
		{
			// A FromTimestamp that is null or DateTime.MinValue means no lower bound, so only the
			// until time counts. Example: from 08:00, until 10:00; 08:00 is active and 10:00 is
			// not, because the start is inclusive and the end is exclusive.
			var afterFrom = (FromTimestamp.HasValue && !FromTimestamp.Value.Equals(DateTime.MinValue)) ? utcNow >= this.FromTimestamp.Value : true;
			// When UntilTimestamp is at or before utcNow the rule is inactive, whatever
			// FromTimestamp holds.
			var beforeTo = utcNow < this.UntilTimestamp;
			return afterFrom && beforeTo;
		}

		/// <summary />
		public static void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Entität EfUserPushNotificationDoNotDisturbUntil
			modelBuilder.Entity<EfUserPushNotificationDoNotDisturbUntil>().ToTable("EfUserPushNotificationDoNotDisturbUntil");
			// PK, UserId ist auch direkt von EfUserProxy PK abgeleitet 
			modelBuilder.Entity<EfUserPushNotificationDoNotDisturbUntil>().HasKey(e => e.UserId);
			// 1 : 1 Navigation Beziehung, also kein Array in EfUserProxy, keine weitere zusätzliche unique Id
			modelBuilder.Entity<EfUserPushNotificationDoNotDisturbUntil>().HasRequired(e => e.User).WithOptional().WillCascadeOnDelete(true);
		}
	}
}
