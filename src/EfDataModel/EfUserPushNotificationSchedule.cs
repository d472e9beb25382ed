using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.EfDataModel
{
	/// <summary>
	/// User Push Notification Schedule Settings
	/// Zeitraum, in dem Pushnotifications empfangen und/oder unterdrückt werden
	/// </summary>
	public class EfUserPushNotificationSchedule
	{
		/// <summary />
		public EfUserPushNotificationSchedule()
		{
		}

		/// <summary />
		[ForeignKey("UserId")]
		public EfUserProxy User { get; set; }

		/// <summary>
		/// Guid des Users
		/// </summary>
		[Key]
		public Guid UserId { get; set; }

		/// <summary>
		/// Push Regel an/aus (so kann der User einzeln die Regeln ein-/ausschalten)
		/// </summary>
		[Required]
		public bool Enabled { get; set; }

		/// <summary>
		/// Von wann an die Benachrichtigungen empfangen werden soll in Minuten vom 00:00 Uhr
		/// </summary>
		[Required]
		public int ReceiveFromMinutes { get; set; }

		/// <summary>
		/// Von wann an die Benachrichtigungen empfangen werden soll in Minuten bis 00:00 Uhr
		/// </summary>
		[Required]
		public int ReceiveUntilMinutes { get; set; }

		/// <summary>
		/// Wochentage an denen die Pushnotifications empfangen werden sollen
		/// </summary>
		[Required]
		public EfPNDayOfWeek ReceiveDays { get; set; }

		/// <summary>
		/// Old comment: Erst fassen wir dies als "Kontakt (oder sonst eine weitere Quelle)" kann dieser testen, ob ein Client gerade erreichbar ist - dann sollte der Server [...] das PushNotification [...] unterdrücken
		/// </summary>
		[Required]
		public bool SendOnlyWhenConnectClientDisconnected { get; set; }

		/// <summary>
		/// Wann der Eintrag zuletzt geändert wurde
		/// </summary>
		[Required]
		public DateTime Changed { get; set; }

		/// <summary />
		public static void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Entität EfUserPushNotificationSchedule
			modelBuilder.Entity<EfUserPushNotificationSchedule>().ToTable("EfUserPushNotificationSchedule");
			// PK, UserId ist auch direkt von EfUserProxy PK abgeleitet 
			modelBuilder.Entity<EfUserPushNotificationSchedule>().HasKey(e => e.UserId);
			// 1 : 1 Navigation Beziehung, also kein Array in EfUserProxy, keine weitere zusätzliche unique Id
			modelBuilder.Entity<EfUserPushNotificationSchedule>().HasRequired(e => e.User).WithOptional().WillCascadeOnDelete(true);
		}
	}
}
