using System;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Products a log module or category belongs to; the memberships of several assemblies of
	/// one module are joined.
	/// </summary>
	[Flags]
	public enum ATProductCALBEREL
	{
		/// <summary>
		/// No product.
		/// </summary>
		None = 0,
	}
}
