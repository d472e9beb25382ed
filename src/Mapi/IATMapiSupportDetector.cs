/*
 * WCF session contract for probing MAPI support between an initialize call and a deinitialize
 * call. IATIsAlive is both its base and its callback contract.
 */
using CALBEREL.Atlas.ExternalProcess.Shared;
using System.ServiceModel;

namespace CALBEREL.Atlas.Mapi
{
   [ServiceContract(SessionMode = SessionMode.Required,
      CallbackContract = typeof(IATIsAlive))]
   public interface IATMapiSupportDetector : IATIsAlive
   {
      [OperationContract]
      int Initialize();

      [OperationContract]
      int GetMapiSupport();

      [OperationContract]
      void Deinitialize();
   }
}
