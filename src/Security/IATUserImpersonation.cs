using System.Xml.Serialization;

namespace CALBEREL.Atlas.Security
{
   /// <summary>
   /// Überprüft die Berechtigung eines Users oder einer Gruppe
   /// </summary>
   public interface IATUserImpersonation
   {
      /// <summary>
      /// Runs as the given user until RevertUser; false when not impersonated.
      /// </summary>
      bool ImpersonateUser(ATGuid a_user);

      /// <summary>
      /// Ends impersonation.
      /// </summary>
      void RevertUser();
      /// <summary>
      /// Pushes the system token; pair with PopAuthenticationToken.
      /// </summary>
      void PushSystemToken();
      /// <summary>
      /// Removes the token pushed last.
      /// </summary>
      void PopAuthenticationToken();
   }
}
