using System;
namespace CALBEREL.Atlas.Security
{	
  /// <summary>
  /// This attribute is registered using our security manager. Registration can
  /// be done within the assembly annotation inside a file from calberel which is
  /// called AssemblyInfo.cs.
  /// 
  /// Here is an example.
  ///  [assembly: ATWellknownUserAttribute("XSAdmin", "00000001-0000-0000-c000-000000000046", false)]
  /// </summary>
  [Serializable()]
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public class ATWellknownUserAttribute : ATWellknownActorAttribute
  {
    /// <exclude/>
    public ATWellknownUserAttribute(
      string a_name, 
      string a_sGuid, 
      bool a_bVirtual) 
      :
        base(a_name, a_sGuid, a_bVirtual)
    {}
  }
}
