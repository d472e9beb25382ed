/*
 * WCF session contract with one operation that hands out an ICCConfigurationManager. The operation
 * name is qualified with the interface name.
 */
using System.ServiceModel;
using CALBEREL.Atlas.Connection;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	[ATContract(typeof(ICCConfigurationContract))]
	[ATWcfShieldExceptions]
	[ServiceContract(SessionMode = SessionMode.Required)]
	public interface ICCConfigurationContract
	{
		[OperationContract(Name = "ICCConfigurationContract.GetCCConfigurationManager")]
		ICCConfigurationManager GetCCConfigurationManager();
	}
}
