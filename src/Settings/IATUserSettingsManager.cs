using System;
using System.Collections.Generic;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Registry;

namespace CALBEREL.Atlas.Settings
{
	/// <summary>
	/// Loads and stores user settings in the registry.
	/// </summary>
	public interface IATUserSettingsManager
	{
		/// <summary>
		/// Default settings of a category.
		/// </summary>
		List<ATRegistryUnitAttribute> GetDefaultSettings(string category);

		/// <summary>
		/// Read the settings from registry with the given guid from database
		/// </summary>
		/// <typeparam name="T">Type of Settings</typeparam>
		/// <param name="guid">Guid of the registry; it is treated as wildcard -&gt; you can use the owner business card guid to get its property sets</param>
		/// <returns>Null, if there is no regstry with the given guid or in received registry is no data of the type T, otherwise a T</returns>
		T Query<T>(ATGuid guid) where T : class, IATUserSettings;

		/// <summary>
		/// Registers the settings types.
		/// </summary>
		void RegisterUserSettings();

		/// <summary>
		/// Save the SettingsObject to the database
		/// </summary>
		/// <param name="settings">SettingsObject to save in database</param>
		/// <returns>Guid of the new SettingsObject</returns>
		ATGuid Save(IATUserSettings settings);
	}
}
