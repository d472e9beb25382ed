namespace CALBEREL.Atlas.Mapi
{
	/// <summary>
	/// The MAPI support found on a computer.
	/// </summary>
	public enum ATMapiSupportType
	{
		/// <summary>
		/// No MAPI support found.
		/// </summary>
		Invalid = 0,

		/// <summary>
		/// The Exchange CDO MAPI of the Outlook client (ATExchangeCDODetector).
		/// </summary>
		CDO = 1,
	}
}
