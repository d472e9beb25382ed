namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// Contingent state of a product in a branch; the states of several products are ORed into the
	/// state of their branch.
	/// </summary>
	[Flags]
	public enum ATLicenseContingentInfoProductState
	{
		/// <summary>
		/// Nothing wrong with the product's contingent.
		/// </summary>
		Ok = 0
	}
}
