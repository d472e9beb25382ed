using System;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Server functions a log module or category belongs to; the memberships of several
	/// assemblies of one module are joined.
	/// </summary>
	[Flags]
	public enum ATServerFunctions
	{
		/// <summary>
		/// No server function.
		/// </summary>
		None = 0,
	}
}
