namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// Request for one licence: the product by code, edition and version, and its user.
	/// </summary>
	[Serializable]
	public class ATLicenseRequest
	{
		/// <summary>
		/// Code of the requested product.
		/// </summary>
		public int ProductCode { get; set; }

		/// <summary>
		/// Edition of the requested product.
		/// </summary>
		public int Edition { get; set; }

		/// <summary>
		/// Version of the requested product.
		/// </summary>
		public int Version { get; set; }

		/// <summary>
		/// Owner of the licence, e.g. the owner guid as a string.
		/// </summary>
		public string UsedBy { get; set; }

		/// <summary>
		/// End of the validity the request asks for.
		/// </summary>
		public DateTime ValidTo { get; set; }

		/// <summary>
		/// The request's fields, for the log.
		/// </summary>
		public override string ToString()
		{
			return string.Format("ProductCode: '{0}' Edition: '{1}' Version: '{2}' UsedBy: '{3}' ValidTo: '{4}'", ProductCode, Edition, Version, UsedBy, ValidTo);
		}
	}
}
