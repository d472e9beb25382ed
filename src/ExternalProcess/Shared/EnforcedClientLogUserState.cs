using System.Runtime.Serialization;

namespace CALBEREL.Atlas.ExternalProcess.Shared
{
	/// <summary>
	/// A user's state in forced client logging, as it goes over the wire. The members and their
	/// order are those of EfEnforcedLoggingUserState, which stores the state.
	/// </summary>
	[DataContract(Name = "EnforcedClientLogUserState")]
	public enum EnforcedClientLogUserState
	{
		[EnumMember]
		None,
		[EnumMember]
		LogCategoryCommonActivated,
		[EnumMember]
		LogCategoryCommonDeactivated,
		[EnumMember]
		LogCategoryClientServerConnectionActivated,
		[EnumMember]
		LogCategoryClientServerConnectionDeactivated,
		[EnumMember]
		LogsRequested,
		[EnumMember]
		LogsReceived,
		[EnumMember]
		LogsTransferError,
		[EnumMember]
		LogsRequestAborted
	}
}
