/*
 * Wraps an ATClientIdentity and its role names in a serializable principal; role checks come from
 * GenericPrincipal.
 */
using System;
using System.Security.Principal;

namespace CALBEREL.Atlas
{
  [Serializable]
  public class ATClientPrincipal : System.Security.Principal.GenericPrincipal
  {
    /// <summary>
    /// Taking ATClientIdentity rather than IIdentity limits these principals to that identity type.
    /// </summary>
    public ATClientPrincipal(CALBEREL.Atlas.Security.ATClientIdentity a_identity, string[] a_roles) : base(a_identity, a_roles) { }
  }
}
