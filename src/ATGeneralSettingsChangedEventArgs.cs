using System;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// EventArgs for the ATOptionsChangedEvents
	/// </summary>
    public sealed class ATGeneralSettingsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ATGeneralSettingsChangedEventArgs(ATGeneralSettingsSerial a_oldSettings, ATGeneralSettingsSerial a_newSettings)
        {
            // Both settings are checked before anything is assigned, so a constructed instance
            // never holds a null in OldSettings or NewSettings, and the comparison below can read
            // both without null checks.
            if (a_oldSettings == null)
            {
                throw new ArgumentNullException("a_oldSettings");
            }

            if (a_newSettings == null)
            {
                throw new ArgumentNullException("a_newSettings");
            }

            OldSettings = a_oldSettings;
            NewSettings = a_newSettings;
            // Computed once here from the eight proxy fields; a difference in any one of them
            // makes this true. Changes in other general settings leave it false. It is not
            // recomputed if either settings object is altered after construction.
            ProxySettingsChanged = OldSettings.ProxyAuthentication != NewSettings.ProxyAuthentication
                || OldSettings.ProxyAuthenticationMode != NewSettings.ProxyAuthenticationMode
                || OldSettings.ProxyAuthenticationPassword != NewSettings.ProxyAuthenticationPassword
                || OldSettings.ProxyAuthenticationUsername != NewSettings.ProxyAuthenticationUsername
                || OldSettings.ProxyEnabled != NewSettings.ProxyEnabled
                || OldSettings.ProxyForPushNotificationEnabled != NewSettings.ProxyForPushNotificationEnabled
                || OldSettings.ProxyHost != NewSettings.ProxyHost
                || OldSettings.ProxyPort != NewSettings.ProxyPort;
        }

        /// <summary>
        /// The settings prior to the change.
        /// </summary>
        public ATGeneralSettingsSerial OldSettings { get; private set; }

        /// <summary>
        /// The current settings.
        /// </summary>
        public ATGeneralSettingsSerial NewSettings { get; private set; }

        /// <summary>
        /// Has proxess settings changed? False if general settings were changed, but proxy settings are the same as before.
        /// </summary>
        public bool ProxySettingsChanged { get; private set; }
    }
}
