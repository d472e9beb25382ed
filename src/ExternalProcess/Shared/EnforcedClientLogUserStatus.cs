using System.Runtime.Serialization;

namespace CALBEREL.Atlas.ExternalProcess.Shared
{
	/// <summary>
	/// The last recorded forced-logging state of a user and when it was recorded.
	/// </summary>
	[DataContract(Name = "EnforcedClientLogUserStatus")]
	public class EnforcedClientLogUserStatus
	{
	}
}
