namespace CALBEREL.Atlas.Exchange
{
	/// <summary>
	/// How the server connects to Exchange.
	/// </summary>
	public enum ATExchangeConnectType
	{
		/// <summary>
		/// The server finds the way itself.
		/// </summary>
		AUTO,

		/// <summary>
		/// Exchange Web Services.
		/// </summary>
		EWS,

		/// <summary>
		/// MAPI.
		/// </summary>
		MAPI,
	}
}
