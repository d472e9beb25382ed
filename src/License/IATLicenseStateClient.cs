namespace CALBEREL.Atlas.License
{
	/// <summary>
	/// Definiert die Schnittstelle eines LicenseClients, der für eine einzelne Lizenz
	/// verantwortlich ist und jederzeit den aktuellen Lizenzstatus, der existierenden Lizenz, ermitteln kann.
	/// </summary>
	/// <remarks>
	/// Wichtig, um User die sich außerhalb des CALBEREL.Net Prozesses befinden, wie z.B. TAPI,
	/// fortlaufend eine Lizenz zu entziehen (evt. in Zukunft interessant, wenn TAPI vom Presence-Server
	/// entkoppelt wird).
	/// </remarks>
	public interface IATLicenseStateClient
	{
		/// <summary>
		/// Raised when the state of the watched licence changes, so holders outside this process
		/// can lose their licence at once.
		/// </summary>
		event ATDelegateOnChangeSingleLicense OnChange;

		/// <summary>
		/// Current state of the single licence this client is responsible for.
		/// </summary>
		ATSingleLicenseClient.enumLicenseState LicenseState { get; }
	}
}
