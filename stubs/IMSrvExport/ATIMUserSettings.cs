// Stand-in of the export assembly IMSrvExport of another module of the Atlas server: its user
// settings class, registered by ATUserSettingsManager.RegisterUserSettings. The defaults are the ones a new user gets.
using System;

using CALBEREL.Atlas;
using CALBEREL.Atlas.Settings;

namespace CALBEREL.Atlas.IMSrvExport
{
	/// <summary>
	/// User settings of the module, stored below "IM/".
	/// </summary>
	[Serializable]
	[ATUserSettingsRootPath("IM/")]
	public class ATIMUserSettings : ATUserSettings
	{
		/// <summary>
		/// Constructor, as ATUserSettingsManager creates settings.
		/// </summary>
		public ATIMUserSettings(ATGuid guid)
			: base(guid)
		{
			HistoryDays = 30;
		}

		/// <summary>
		/// Days the chat history is kept.
		/// </summary>
		[ATUserSettingsUnit(false)]
		public int HistoryDays { get; set; }
	}
}
