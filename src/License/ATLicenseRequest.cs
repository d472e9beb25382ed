namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// Request for one licence: the product by code, edition and version, and its user.
	/// </summary>
	[Serializable]
	public class ATLicenseRequest
	{
		public int ProductCode { get; set; }

		public int Edition { get; set; }

		public int Version { get; set; }

		/// <summary>
		/// Owner of the licence, e.g. the owner guid as a string.
		/// </summary>
		public string UsedBy { get; set; }

		/// <summary>
		/// End of the validity the request asks for.
		/// </summary>
		public DateTime ValidTo { get; set; }

		public override string ToString()
		{
			return string.Format("ProductCode: '{0}' Edition: '{1}' Version: '{2}' UsedBy: '{3}' ValidTo: '{4}'", ProductCode, Edition, Version, UsedBy, ValidTo);
		}
	}
}
