using System;

namespace CALBEREL.Atlas.Security
{
  /// <summary>
  /// Definition of an actor: group or user
  /// </summary>
  [Serializable]
  public abstract class ATWellknownActorAttribute : ATNamedGuidAttributeBase
  {
    /// <summary>
    /// If true the group or user does not really exist in DB
    /// </summary>
    protected bool   m_bVirtual  = false;
    /// <summary>
    /// the privilges that a user or group has
    /// </summary>
    protected string[] m_privileges = null;  // list of privilege names
    /// <summary>
    /// the privileges as bit field
    /// </summary>
    protected ATPrivilegeBits m_privilegeBits;

    /// <exclude/>
    public ATWellknownActorAttribute(string a_name, string a_sGuid, bool a_bVirtual):
      base(a_name, a_sGuid)
    {
      m_bVirtual = a_bVirtual;
      m_privileges = null;
      // A new actor starts with null privilege names and an empty bit field until Privileges is
      // assigned.
      m_privilegeBits = new ATPrivilegeBits();
    }

    /// <summary>
    /// If true the group or user does not really exist in DB
    /// </summary>
    public bool Virtual {
      get {
        return(m_bVirtual);
      }
    }

    /// <summary>
    /// the privilges that a user or group has (writecable)
    /// </summary>
    public string[] Privileges {
      get {
        return(m_privileges);
      }
      set {
        // The bit field is rebuilt only when the array is assigned; changing the array's elements
        // afterwards leaves PrivilegeBits stale, so assign a new array instead.
        m_privileges = value;
        // Now autmaticly build the privilegebits.
        m_privilegeBits = ATPrivilegeBits.BuildPrivilegeBits(m_privileges);
      }
    }

    /// <summary>
    /// the privileges as bit field
    /// </summary>
    public ATPrivilegeBits PrivilegeBits {
      get {
        return(m_privilegeBits);
      }
    }
  }
}
