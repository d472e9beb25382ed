namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// Software assurance information of the installed licence package, as the licence server
	/// hands it out.
	/// </summary>
	[Serializable]
	public class ATSoftwareAssuranceInfo
	{
	}
}
