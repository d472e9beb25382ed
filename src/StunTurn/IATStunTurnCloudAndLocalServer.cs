using System.ComponentModel.DataAnnotations;
using System.ServiceModel;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Settings;

namespace CALBEREL.Atlas.StunTurn
{
	/// <summary>
	///     Client aware of StunTurnServer
	/// </summary>
	public enum ATStunTurnState
	{
		/// <summary>
		/// Not known yet.
		/// </summary>
		Unknown,
		/// <summary>
		/// Turned off.
		/// </summary>
		Disabled,
		/// <summary>
		/// Reachable.
		/// </summary>
		Online,
		/// <summary>
		/// Not reachable.
		/// </summary>
		Offline
	}

	/// <summary>
	///     represent a stun or turn server
	/// </summary>
	public enum ATStunTurnType
	{
		/// <summary>
		/// Stun server.
		/// </summary>
		Stun,
		/// <summary>
		/// Turn server.
		/// </summary>
		Turn,
		/// <summary>
		/// Service type.
		/// </summary>
		Xirsys,
		/// <summary>
		/// Service type.
		/// </summary>
		Bit6,
		/// <summary>
		/// Service type.
		/// </summary>
		Twilio
	}
}
