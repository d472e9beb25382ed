namespace CALBEREL.Atlas.ATCltDefines
{
	/// <summary>
	/// How a web proxy authenticates its user.
	/// </summary>
	public enum ProxyAuthenticationModes
	{
		/// <summary>
		/// With the default network credentials of the process.
		/// </summary>
		Default,

		/// <summary>
		/// With an explicit user ("DOMAIN\user" or "user") and password.
		/// </summary>
		Explicit
	}
}
