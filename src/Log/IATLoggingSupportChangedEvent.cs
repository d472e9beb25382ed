using System;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// A logger that tells when its category or the category's handler changes.
	/// </summary>
	public interface IATLoggingSupportChangedEvent
	{
		/// <summary>
		/// Raised when the logger's category or handler changes.
		/// </summary>
		event EventHandler LogDataChanged;
	}
}
