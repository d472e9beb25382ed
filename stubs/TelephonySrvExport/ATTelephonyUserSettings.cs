// Stand-in of the export assembly TelephonySrvExport of another module of the Atlas server: its user
// settings class, registered by ATUserSettingsManager.RegisterUserSettings. The defaults are the ones a new user gets.
using System;

using CALBEREL.Atlas;
using CALBEREL.Atlas.Settings;

namespace CALBEREL.Atlas.TelephonySrvExport
{
	/// <summary>
	/// User settings of the module, stored below "Telephony/".
	/// </summary>
	[Serializable]
	[ATUserSettingsRootPath("Telephony/")]
	public class ATTelephonyUserSettings : ATUserSettings
	{
		/// <summary>
		/// Constructor, as ATUserSettingsManager creates settings.
		/// </summary>
		public ATTelephonyUserSettings(ATGuid guid)
			: base(guid)
		{
			RingTimeSeconds = 20;
		}

		/// <summary>
		/// Seconds a call rings before it is forwarded.
		/// </summary>
		[ATUserSettingsUnit(false)]
		public int RingTimeSeconds { get; set; }
	}
}
