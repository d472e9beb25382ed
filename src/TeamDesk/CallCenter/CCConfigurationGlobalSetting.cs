using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// GlobalSettings allow us to set a number of configuratation properties not bound to an agent or queue, but as a global, account wide, setting.
	/// </summary>
	[Serializable]
	public class CCConfigurationGlobalSetting
	{
		public Guid ID { get; private set; }
		public string SettingName { get; set; }
		public int SettingValue { get; set; }

		/// <summary>
		/// Object constructor
		/// </summary>
		public CCConfigurationGlobalSetting(Guid a_settingId, string a_settingName, int a_settingValue)
		{
			ID = a_settingId;
			SettingName = a_settingName;
			SettingValue = a_settingValue;
		}

		/// <summary>
		/// Checks if the configuration is valid
		/// </summary>
		public void Validate()
		{
			// An empty ID is reported as a null argument, while a missing setting name raises a
			// plain ArgumentException.
			if (Guid.Empty.Equals(ID))
			{
				throw new ArgumentNullException("ID");
			}

			if (String.IsNullOrEmpty(SettingName))
			{
				throw new ArgumentException("SettingName");
			}
		}
	}
}
