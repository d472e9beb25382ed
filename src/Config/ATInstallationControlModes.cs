namespace CALBEREL.Atlas.Config
{
	/// <summary>
	/// Mode in which the installer set up the server; sent with every OpenTelemetry log record.
	/// </summary>
	public enum ATInstallationControlModes
	{
		/// <summary>
		/// No mode is set.
		/// </summary>
		None = 0,
	}
}
