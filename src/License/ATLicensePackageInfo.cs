namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// General information about the installed licence package, as the licence server hands it
	/// out.
	/// </summary>
	[Serializable]
	public class ATLicensePackageInfo
	{
	}
}
