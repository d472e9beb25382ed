using System;

using CALBEREL.Atlas.ATCltDefines;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Serialstruktur der allgemeinen Servereinstellungen; holds the web proxy settings that
	/// ATGeneralSettingsChangedEventArgs compares.
	/// </summary>
	[Serializable]
	public class ATGeneralSettingsSerial
	{
		/// <summary>
		/// Is a web proxy used?
		/// </summary>
		public bool ProxyEnabled { get; set; }

		/// <summary>
		/// Is the web proxy used for push notifications too?
		/// </summary>
		public bool ProxyForPushNotificationEnabled { get; set; }

		/// <summary>
		/// Name des Webproxyrechners
		/// </summary>
		public string ProxyHost { get; set; }

		/// <summary>
		/// Port des Webproxys
		/// </summary>
		public int ProxyPort { get; set; }

		/// <summary>
		/// Is the proxy authentication active?
		/// </summary>
		public bool ProxyAuthentication { get; set; }

		/// <summary>
		/// Authentifizierungsmodus
		/// </summary>
		public ProxyAuthenticationModes ProxyAuthenticationMode { get; set; }

		/// <summary>
		/// Benutzer/Domäne
		/// </summary>
		public string ProxyAuthenticationUsername { get; set; }

		/// <summary>
		/// Benutzer-Passwort
		/// </summary>
		public string ProxyAuthenticationPassword { get; set; }
	}
}
