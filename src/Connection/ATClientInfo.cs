using System;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Connection
{
	/// <summary>
	/// What a client tells the server about itself when it connects.
	/// </summary>
	[DataContract]
	public class ATClientInfo
	{
		/// <summary>
		/// The client's computer name.
		/// </summary>
		[DataMember]
		public string ComputerName { get; set; }

		/// <summary>
		/// The client program's name.
		/// </summary>
		[DataMember]
		public string ApplicationName { get; set; }

		/// <summary>
		/// The client program's version.
		/// </summary>
		[DataMember]
		public ATClientVersionInfo ClientVersion { get; set; }
	}
}
