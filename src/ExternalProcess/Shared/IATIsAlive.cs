using System.ServiceModel;

namespace CALBEREL.Atlas.ExternalProcess.Shared
{
	/// <summary>
	/// Lets one side of a WCF session check that the other side is still alive.
	/// </summary>
	[ServiceContract]
	public interface IATIsAlive
	{
		/// <summary>
		/// True while the called side is alive and working.
		/// </summary>
		[OperationContract]
		bool IsAlive();
	}
}
