using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Resource;
using Unity;

namespace CALBEREL.Atlas.Security
{
  /// <summary>
  /// This exception will be thrown, if an access to an object does not satisfy the
  /// access check. The right attribute will contain information about the access rights
  /// that have been violated.
  /// </summary>
  /// <remarks>
  /// Format of a right exception:
  /// <code>
  /// Access denied.
  /// The requested operation "Access super object" is not allowed.
  /// You have to be a "Super user" to perform this operation.
  /// </code>
  /// </remarks>
  [Serializable]
  public class ATSecurityExceptionRight : ATSecurityException
  {

    /// <summary>
    /// To which object the user wants to access.
    /// </summary>
    protected ATRightAttribute m_rightAttr;

    /// <summary>
    /// This is the idetifier of the enquirer that was checked for
    /// access rights. The id can be a client, a user or a group
    /// identifier.
    /// </summary>
    protected ATGuid m_idEnquirer = Atlas.ATServices.EmptyGuid;

    // Internal Constructors

    /// <summary>
    /// Constructor for the right exception.
    /// </summary>
    internal ATSecurityExceptionRight(
      ATRightAttribute a_rightAttr,
      ATGuid a_idEnqirer
      )
      :
        base(ResX.Ids_ExceptionAccessDeniedXObj)
    {
      // The violated right and the checked enquirer are kept so GetExceptionMessage, RightAttr and
      // IdEnquirer can report them.
      this.m_rightAttr = a_rightAttr;
      this.m_idEnquirer = a_idEnqirer;
    }

    /// <summary>
    /// Constructor for right exception without a given right attribute. Use it with caution.
    /// </summary>
    internal ATSecurityExceptionRight(ATResourceString a_msg, ATGuid a_idEnqirer)
      :
        base(a_msg)
    {
      // A null right attribute makes GetExceptionMessage fall back to the internal access-denied
      // text.
      this.m_rightAttr = null;
      this.m_idEnquirer = a_idEnqirer;
    }

    // Overrides

    /// <summary>
    /// Returns the right exception specific exception string.
    /// </summary>
    public override String GetExceptionMessage()
    {
      String sta_ret = "";
      // The attribute is null when this exception was built from a plain message, or when null was
      // serialized.
      if (m_rightAttr == null) {
        sta_ret = ResX.Ids_ExceptionAccessDenied_Internal;
      } else {
      string sta_displayName = m_rightAttr.DisplNameStr;
      string sta_description = m_rightAttr.DescriptionStr;
      // The message is built from the display name and the description of the violated right.
      sta_ret = ResX.Ids_ExceptionAccessDenied(sta_displayName, sta_description);
      }
      return sta_ret;
    }

    // Serialisation Constructors

    /// <exclude/>
    public ATSecurityExceptionRight(SerializationInfo a_info, StreamingContext a_context)
      :
        base(a_info, a_context)
    {
      // The keys must match those written in GetObjectData exactly, or GetValue throws on
      // deserialization.
      this.m_idEnquirer = (ATGuid)a_info.GetValue("m_idEnquirer", typeof(ATGuid));
      this.m_rightAttr = (ATRightAttribute)a_info.GetValue("m_rightAttr", typeof(ATRightAttribute));
    }

    /// <exclude/>
    public override void GetObjectData(SerializationInfo a_info, StreamingContext a_context)
    {
      // Base data is written first so the base serialization constructor can restore its own part.
      base.GetObjectData(a_info, a_context);
      a_info.AddValue("m_idEnquirer", m_idEnquirer, typeof(ATGuid));
      a_info.AddValue("m_rightAttr", m_rightAttr, typeof(ATRightAttribute));
    }

    
    /// <summary>
    /// Returns the right attribute that has been violated.
    /// </summary>
    public ATRightAttribute RightAttr
    {
      get{return m_rightAttr;}
    }

    /// <summary>
    /// Returns the identifier of the enquirer that was checked.
    /// </summary>
    public ATGuid IdEnquirer
    {
      get{return m_idEnquirer;}
    }
  }
}
