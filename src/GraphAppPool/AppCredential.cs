using System.Runtime.Serialization;

using System;
using CALBEREL.Atlas.Container;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.GraphAppPool
{
	/// <summary>
	/// This is the base credential with a display name that can never be blank. It has a fresh ID
	/// or a given non-empty one.
	/// </summary>
	[DataContract]
	public abstract class AppCredential
	{
		[DataMember]
		public ATGuid Id { get; private set; }

		private string displayName;
		[DataMember]
		public string DisplayName
		{
			get { return displayName; }
			set
			{
				// The rule lives in the setter, so it also applies to later renames.
				if (string.IsNullOrWhiteSpace(value))
					throw new ArgumentException(ResX.Ids_Ex_graph_AppCredential_DisplayNameEmpty);
				displayName = value;
			}
		}

		/// <summary>
		/// Create a new instance of the <see cref="AppCredential"/> class for the give parameters.
		/// </summary>
		/// <param name="a_displayName">The displayname of the credential</param>
		public AppCredential(string a_displayName)
		{
			// A new credential always gets a new ID; the other constructor is for restoring an
			// existing one.
			Id = ATGuid.NewGuid();
			DisplayName = a_displayName;
		}
		/// <summary>
		/// Create a new instance of the <see cref="AppCredential"/> class for the give parameters.
		/// </summary>
		/// <param name="a_guid">The id of the credential</param>
		/// <param name="a_displayName">The displayname of the credential</param>
		public AppCredential(ATGuid a_guid, string a_displayName)
		{
			// Both checks run before any assignment, so an invalid call leaves nothing half set.
			if (a_guid.IsEmptyGuid)
				throw new ArgumentException(ResX.Ids_Ex_graph_AppCredential_IdEmpty);
			if (string.IsNullOrWhiteSpace(a_displayName))
				throw new ArgumentException(ResX.Ids_Ex_graph_AppCredential_DisplayNameEmpty);

			Id = a_guid;
			DisplayName = a_displayName;
		}
	}
}
