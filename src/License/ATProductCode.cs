namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// Code of a licensed product, as the licence server names the products a feature needs.
	/// </summary>
	[Serializable]
	public class ATProductCode
	{
	}
}
