using System.Runtime.Serialization;

using System;
using CALBEREL.Atlas.Container;


namespace CALBEREL.Atlas.GraphAppPool
{
	/// <summary>
	/// This tells listeners which app registration changed and how. Both values are set once and
	/// carried by data contract serialization.
	/// </summary>
	[DataContract]
	public class AppChangedEventArgs : EventArgs
	{
		[DataMember]
		public ATGuid Guid { get; private set; }
		[DataMember]
		public AppChangeType Change { get; private set; }

		/// <summary>
		/// Create a new instance of the <see cref="AppChangedEventArgs"/> class for the give parameters.
		/// </summary>
		/// <param name="a_guid">Guid of the item</param>
		/// <param name="a_change">The change otf the app registration</param>
		public AppChangedEventArgs(ATGuid a_guid, AppChangeType a_change)
		{
			Guid = a_guid;
			Change = a_change;
		}
	}
}
