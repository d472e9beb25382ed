// Stand-in of the export assembly ClientConfigSrvExport of another module of the Atlas server: its user
// settings class, registered by ATUserSettingsManager.RegisterUserSettings. The defaults are the ones a new user gets.
using System;

using CALBEREL.Atlas;
using CALBEREL.Atlas.Settings;

namespace CALBEREL.Atlas.ClientConfigSrvExport
{
	/// <summary>
	/// User settings of the module, stored below "ClientConfig/".
	/// </summary>
	[Serializable]
	[ATUserSettingsRootPath("ClientConfig/")]
	public class ATClientConfigUserSettings : ATUserSettings
	{
		/// <summary>
		/// Constructor, as ATUserSettingsManager creates settings.
		/// </summary>
		public ATClientConfigUserSettings(ATGuid guid)
			: base(guid)
		{
			ShowDialpad = true;
		}

		/// <summary>
		/// Does the client show the dial pad?
		/// </summary>
		[ATUserSettingsUnit(false)]
		public bool ShowDialpad { get; set; }
	}
}
