namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// Client of a feature the licence server granted for the request it was created from.
	/// </summary>
	[Serializable]
	public class ATLicenseFeatureClient
	{
		/// <summary>
		/// The granted request: the feature and its user.
		/// </summary>
		public ATLicenseFeatureRequest Request { get; private set; }

		public ATLicenseFeatureClient(ATLicenseFeatureRequest a_request)
		{
			Request = a_request;
		}
	}
}
