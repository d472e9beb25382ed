using System;


namespace CALBEREL.Atlas.Security
{
	using Atlas.Loader;

	/// <summary>
	/// Delegaten für Client Callbacks müssen konservativ sein, d.h. es werden keine Returnvalues unterstützt
	/// per definition.
	/// </summary>
	public delegate void ATDelegateOnGroupPrivilegeChanged( DateTime a_dt );

	
	/// <summary>
	/// Raises changes of group privileges.
	/// </summary>
	public interface IATSecUserManager
	{
		event ATDelegateOnGroupPrivilegeChanged EventOnGroupPrivilegeChanged;
	}

	/// <summary>
	/// Names of events as strings.
	/// </summary>
	public static class IATSecUserManagerDefines
	{
		/// <summary>
		/// Must match the event name in IATSecUserManager.
		/// </summary>
		public const string EventOnGroupPrivilegeChanged = "IATSecUserManager.EventOnGroupPrivilegeChanged";
	}

	/// <summary>
	/// Callback side of EventOnGroupPrivilegeChanged.
	/// </summary>
	public interface IATSecUserManagerEvents
	{
		void OnGroupPrivilegeChanged(DateTime a_dt);
	}
}
