using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Events
{
	/// <summary>
	/// Kind of event a distributor sends to its clients, one per distributor.
	/// </summary>
	[DataContract(Name = "ATEventTypes")]
	public enum ATEventTypes
	{
		[EnumMember]
		Journal,
		[EnumMember]
		Presence,
		[EnumMember]
		Telephony,
		[EnumMember]
		Voicemail,
	}
}
