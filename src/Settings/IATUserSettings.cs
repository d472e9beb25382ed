using CALBEREL.Atlas.Registry;

namespace CALBEREL.Atlas.Settings
{
	/// <summary>
	/// Settings object stored in the registry.
	/// </summary>
	public interface IATUserSettings
	{
		/// <summary>
		/// Description of the settings.
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// Guid of the object; if you want to store it in db you have to add it as addition attribute
		/// </summary>
		ATGuid Guid { get; }

		/// <summary>
		/// Template container of the settings.
		/// </summary>
		ATGuid GuidTemplateContainer { get; }

		/// <summary>
		/// Name of the settings.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Copy with the given guid.
		/// </summary>
		IATUserSettings Clone(ATGuid guid);
		
		/// <summary>
		/// Implementations compare settings by value.
		/// </summary>
		bool Equals(object obj);

		/// <summary>
		/// Must match Equals.
		/// </summary>
		int GetHashCode();
	}
}
