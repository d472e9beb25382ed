using System;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Connection
{
	/// <summary>
	/// The kind and version of a connected client program.
	/// </summary>
	[DataContract]
	public class ATClientVersionInfo
	{
		/// <summary>
		/// Holds a_clientType and a_version.
		/// </summary>
		public ATClientVersionInfo(ATClientType a_clientType, string a_version)
		{
			ClientType = a_clientType;
			Version = a_version;
		}

		/// <summary>
		/// The kind of client.
		/// </summary>
		[DataMember]
		public ATClientType ClientType { get; private set; }

		/// <summary>
		/// The client's version text.
		/// </summary>
		[DataMember]
		public string Version { get; private set; }

		public override string ToString()
		{
			return ClientType + " " + Version;
		}
	}
}
