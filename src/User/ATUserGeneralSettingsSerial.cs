using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Serialstruktur der allgemeinen Benutzereinstellungen (directory class
	/// ATUserServices.Settings.ClassName), as the user manager hands them out.
	/// </summary>
	[Serializable]
	public class ATUserGeneralSettingsSerial
	{
	}
}
