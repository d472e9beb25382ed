namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// Client of a feature the licence server granted for the request it was created from.
	/// </summary>
	[Serializable]
	public class ATLicenseFeatureClient
	{
	}
}
