using System;
using System.Runtime.Serialization;
using Unity;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Security
{
  /// <summary>
  /// This exception will be thrown, if an authentication problem occurs.
  /// </summary>
  /// <remarks>
  /// Format of a authentication problem:
  /// <code>
  /// Access denied. Did not supply correct username and password.
  /// </code>
  /// </remarks>
  [Serializable]
  public class ATSecurityExceptionAuthentication
    :
      ATSecurityException
  {

    // Internal Constructors

    internal ATSecurityExceptionAuthentication()
      :
        base(ResX.Ids_ExceptionAccessDeniedXObj)
    {}

    // Serialisation Constructors

    /// <exclude/>
    protected ATSecurityExceptionAuthentication(SerializationInfo a_info, StreamingContext a_context)
      :
        base(a_info, a_context)
    {}

    // Overrides

    /// <exclude/>
    public override String GetExceptionMessage()
    {
      // The message comes from the authentication resource string, while the base class was given
      // the generic access-denied resource at construction.
      string sta_ret = ResX.Ids_ATSecurityExceptionAuthentication;
      return sta_ret;
    }

  }
}
