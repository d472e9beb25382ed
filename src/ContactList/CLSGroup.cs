using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.ContactList
{
	/// <summary>
	/// A group of the contact list as the contact list service hands it to the clients: id,
	/// name, features, the display settings of its team contacts and the fixed order of its
	/// contacts.
	/// </summary>
	[Serializable]
	public class CLSGroup
	{
		/// <summary>
		/// Features of a group. The low bits are those stored with the roster group
		/// (EfRosterGroupFlagEnum); the fixed-group bits are computed from the user.
		/// </summary>
		[Flags]
		public enum Feature
		{
			/// <summary>No feature</summary>
			None = 0x0,
			/// <summary>Dial group</summary>
			DialGroup = 0x01,
			/// <summary>Default group</summary>
			IsDefault = 0x02,
			/// <summary>Shared server group of a default group</summary>
			IsSharedServerGroup = 0x04,
			/// <summary>The fixed group "Default" of the user</summary>
			FixedGroupDefault = 0x100,
			/// <summary>The fixed group "Favourites" of the user</summary>
			FixedGroupFavourites = 0x200
		}

		/// <summary>
		/// Group with id, name, features and the provider it comes from (may be null).
		/// </summary>
		public CLSGroup(Guid a_id, string a_name, Feature a_features, Tuple<string, Guid, string> a_providerInfo)
		{
			Id = a_id;
			Name = a_name;
			Features = a_features;
			ProviderInfo = a_providerInfo;
		}

		/// <summary>Id of the group</summary>
		public Guid Id { get; private set; }

		/// <summary>Name of the group</summary>
		public string Name { get; set; }

		/// <summary>Features of the group</summary>
		public Feature Features { get; set; }

		/// <summary>The provider the group comes from, or null</summary>
		public Tuple<string, Guid, string> ProviderInfo { get; private set; }

		/// <summary>How the team contacts are named</summary>
		public CLSContactDisplayNameType TeamContactDisplayName { get; set; }

		/// <summary>What the second line of a team contact shows</summary>
		public CLSContactInfoTextType TeamContactInfoTextType { get; set; }

		/// <summary>How the team contacts are sorted</summary>
		public CLSContactSortOrder TeamContactSortOrder { get; set; }

		/// <summary>Which missing data of team contacts is shown</summary>
		public CLSDisplayOptions TeamDisplayOptions { get; set; }

		/// <summary>Permission GUID of the group</summary>
		public Guid ViewReference { get; set; }

		/// <summary>Fixed order of the contacts; null or empty when the sort settings decide</summary>
		public List<CLSGroupContactInfo> ContactInfo { get; set; }
	}
}
