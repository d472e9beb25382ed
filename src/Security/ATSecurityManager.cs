using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using CALBEREL.Atlas;
using CALBEREL.Atlas.Role;

namespace CALBEREL.Atlas.Security
{
  /// <summary>
  /// The singleton calberel security manager holds all information regarding
  /// security and rights of the atlas platform and enables the qurey inside
  /// the clients and the assessment server.
  /// </summary>
  public sealed class ATSecurityManager:
    IATSecRoleHolderEvents,
    IATSecUserManagerEvents
  {
    // Private instance for singleton pattern
    private static bool m_bInConstruct = false;
    private static ATSecurityManager m_this = null;
    /// <summary>
    /// Assigning 1 to an Object boxes it; the lock relies on this one boxed instance staying in the
    /// static field and never being replaced.
    /// </summary>
    private static Object m_muxThis = 1;

    // The wellknown user hashtable stores all well known users.
    // The wellknown group hashtable stores all well known groups.
    private readonly ATMapStringToObject m_mapWellknownUsers   = new ATMapStringToObject();
    private readonly ATMapStringToObject m_mapWellknownGroups   = new ATMapStringToObject();

    // The privilegedattr hashtable stores all privilege attributes.
    private readonly ATMapStringToObject m_mapPrivilegeAttr    = new ATMapStringToObject();

    // The right collection holds all the right object for each
    private readonly ATSecRightCollection m_rightCollection = new ATSecRightCollection();

    /// <summary>
    /// Usage of our calberel security manager as a singleton. Thus the caller does not have
    /// to instantiate the class. A simple call to the instace property is enough. There
    /// are no global or static variables needed.
    /// </summary>
    public static ATSecurityManager Instance {
      get {
        lock(m_muxThis)
        {
          try
          {
            // C# locks are reentrant, so a read of Instance from inside the constructor on the
            // same thread would reach this point again; it gets null instead of starting a second
            // construction.
            if(m_bInConstruct == true)	//call 'ATSecurityManager.Instance' in constructor is improper.
            {
              return null;
            }
            if (m_this == null) 
            {
              m_bInConstruct = true;
              m_this = new ATSecurityManager();
              m_bInConstruct = false;
            }
          }
          catch(System.Exception)
          {
            // A failed construction leaves m_this null, so the caller gets null rather than the
            // exception and the next access tries again.
            m_this = null;
          }
          finally
          {
            // The flag is reset on every path, including a throwing constructor.
            m_bInConstruct = false;
          }
        }

        return m_this;
      }
    }  // end property

    /// <summary>
    /// Returns a Hashtable with the well known users.
    /// </summary>
    public ATMapStringToObject WellknownUsers
    {
      get { 
        ATMapStringToObject ret = m_mapWellknownUsers.Clone();
        return (ATMapStringToObject)(ret);
      }
    }

    /// <summary>
    /// Returns an Enumerator for the well known users.
    /// Required for BinView! -> Do not remove.
    /// </summary>
    public IEnumerator GetWellknownUsersAttrEnumerator(){
      // Unlike WellknownUsers, this enumerates the internal map itself, not the result of Clone.
      return m_mapWellknownUsers.GetEnumerator();
    }

    /// <summary>
    /// Returns a Hashtable with the well known groups.
    /// </summary>
    public ATMapStringToObject WellknownGroups
    {
      get { 
        ATMapStringToObject ret = m_mapWellknownGroups.Clone();
        return ret; 
      }
    }

    /// <summary>
    /// Returns an Enumerator for the well known groups.
    /// Required for BinView! -> Do not remove.
    /// </summary>
    public IEnumerator GetWellknownGroupsAttrEnumerator(){
      return m_mapWellknownGroups.GetEnumerator();
    }

    /// <summary>
    /// Returns a Hashtable with the privileges.
    /// Do not remove, required for ATBinView!
    /// </summary>
    ATMapStringToObject PrivilegeAttr
    {
      get { 
        ATMapStringToObject ret = m_mapPrivilegeAttr.Clone();
        return ret; 
      }
    }

    /// <summary>
    /// Returns an Enumerator for the privileges.
    /// Required for BinView! -> Do not remove.
    /// </summary>
    public IEnumerator GetPrivilegeAttrEnumerator(){
      return m_mapPrivilegeAttr.GetEnumerator();
    }

    public enum SecurityCacheModeEnum
    {
      /// <summary>memory optimized; less memory in use but potentially more network traffic</summary>
      LessMemory = 0,
      /// <summary>performance optimized; more memory in use but less network traffic</summary>
      MoreMemory = 1,
      /// <summary>the object cache is filled for all rights of the class at once, per user</summary>
      FullContentPerUser = 2,
    }

    /// <summary>
    /// SetSecurityCacheMode assigns only LessMemory or MoreMemory.
    /// </summary>
    SecurityCacheModeEnum m_cacheMode = SecurityCacheModeEnum.MoreMemory;

    /// <summary>
    /// Gets (and internally sets) security cache mode according to Atlas_${version}.exe.config setting (allow run time config change for experimentation).
    /// </summary>
    public SecurityCacheModeEnum SecurityCacheMode { get { return m_cacheMode; } }

    /// <summary>
    /// Sets security cache mode according to Atlas_${version}.exe.config setting (allow run time config change for experimentation).
    /// </summary>
    void SetSecurityCacheMode()
    {
      try
      {
        // The comparison is case-sensitive: only the exact text "lessMemory" selects LessMemory; a
        // missing key, any other value or another casing gives MoreMemory.
        string sta_tmpRes = ATServices.Config.GetString("Security", "cacheMode", "moreMemory");
        if (String.Compare(sta_tmpRes, "lessMemory", false) == 0)
        {
          m_cacheMode = SecurityCacheModeEnum.LessMemory;
          return;
        }
      }
      catch {}  // do nothing, handle like field value not found with default below

      // Reached for every value other than "lessMemory" and when reading the configuration throws.
      m_cacheMode = SecurityCacheModeEnum.MoreMemory;
    }


    #region Events

    /// <summary>
    /// This event is called if a security related data has changed,
    /// for example if the rights of a user group has been modified.
    /// This event has to be raised by the assessment server if such an
    /// event occur. Each client that registered itself on the assessment
    /// server is notified and can remiss their cache.
    /// </summary>
    public event ATDelegateOnSecurityChanged EventOnSecurityChanged;

    /// <summary>
    /// This event is called if the privileges of a group has been changed
    /// </summary>
    public event ATDelegateOnGroupPrivilegeChanged EventOnGroupPrivilegeChanged;

    #endregion

    //================================================================
    // Constructor / Destructor
    //----------------------------------------------------------------
#region ctor/dtor

    /// <summary>
    /// Our calberel security manager keeps track of all our different
    /// rights like assessment, object right, privileges. The constructor
    /// instantiate each sub component and registers them.
    /// </summary>
    private ATSecurityManager():base()
    {
      lock(this)
      {
        // The cache mode is read first, then this assembly's attributes are registered, then the
        // cache module is built on the filled manager.
        SetSecurityCacheMode();

        // Called from the constructor, the calling assembly is this manager's own assembly, so its
        // privileges and well-known actors are always registered.
        this.RegisterAssembly();
        m_cacheModule = new ATSecCacheModule(this, new ATRoleHolderLookup(this));
      }
    }

#endregion

#region Registration of Assemblies and Classes
    // The cache module holding the role holder information
    private ATSecCacheModule m_cacheModule                   = null;

    /// <summary>
    /// Let the client register the calling assembly to extend our security manager
    /// with additional objects that have to be verified. For example privileges or
    /// groups could be extended.
    /// </summary>
    public void RegisterAssembly()
    {
      // GetCallingAssembly gives the assembly of the method that called RegisterAssembly, so each
      // caller registers the attributes of its own assembly.
      Assembly sta_asm = Assembly.GetCallingAssembly();
      this.Priv_RegisterAssembly(sta_asm);
    }

    /// <summary>
    /// Let the client register the provided assembly to extend our security manager
    /// with additional objects that have to be verified. For example privileges or
    /// groups could be extended.
    /// </summary>
    /// <param name="a_ass">The assembly we want to register.</param>
    public void RegisterAssembly(Assembly a_ass)
    {
      this.Priv_RegisterAssembly(a_ass);
    }

    /// <summary>
    /// Extends the security manager with additional attributes for privileges, wellknownusers,
    /// and wellknowngroups.
    /// </summary>
    private void Priv_RegisterAssembly(Assembly a_ass)
    {
      // check precondition of the assembly.
      if (a_ass == null)
      {
        throw new ArgumentNullException();
      }
      Assembly ass = a_ass;
      
      //===========
      // in order to also be able to provide privileges for external class libraries, we don't check attributes in code but in the assembly, cf. AssemblyInfo.cs of each library (which impl class should contain privileged functions)
      // privilege attributes of the calling assembly (i.e. of atlas server) will also be read this way
      ATPrivilegeAttribute[] privDefs = (ATPrivilegeAttribute[])ass.GetCustomAttributes(typeof(ATPrivilegeAttribute), false);
      
      // Privileges, groups and users are registered in that order; a throw in a later loop leaves
      // whatever was added before it in the maps.
      lock(privDefs)
      {
        foreach (ATPrivilegeAttribute privDef in privDefs)
        {
          // An empty name aborts registration with ArgumentException; privileges already added in
          // this loop stay registered.
          if (privDef.Name == "")
          {
            throw new ArgumentException();
          }
          m_mapPrivilegeAttr.TryAdd(privDef.Name, privDef);
        }
      }

      //===========
      ATWellknownGroupAttribute[] wkGroups = (ATWellknownGroupAttribute[])ass.GetCustomAttributes(typeof(ATWellknownGroupAttribute), false);
      lock(wkGroups)
      {
        foreach (ATWellknownGroupAttribute wkGroup in wkGroups)
        {
          if (wkGroup.Name == "")
          {
            throw new ArgumentException();
          }
          m_mapWellknownGroups.TryAdd(wkGroup.Name, wkGroup);
        }
      }
      
      //===========
      ATWellknownUserAttribute[] wkUserAttrs = (ATWellknownUserAttribute[])ass.GetCustomAttributes(typeof(ATWellknownUserAttribute), false);
      lock(wkUserAttrs)
      {
        foreach (ATWellknownUserAttribute wkUserAttr in wkUserAttrs)
        {
          if (wkUserAttr.Name == "")
          {
            throw new ArgumentException();
          }
          m_mapWellknownUsers.TryAdd(wkUserAttr.Name, wkUserAttr);
        }
      }
    } // EOF Priv_RegisterAssembly

    /// <summary>
    /// Registers a security class into our calberel security manager. A registration has
    /// to be done to enable a client or the assessment server to gain access to a
    /// class. Our security manager holsters all rights and checks every incoming
    /// call.
    /// </summary>
    /// <param name="a_classType">The class to register into our security manager.</param>
    public void RegisterSecuredClass(Type a_classType)
    {
      // A null type throws ArgumentNullException; duplicate handling is left to the right
      // collection.
      if (a_classType == null) 
      {
        throw new ArgumentNullException();
      } 
      else
        m_rightCollection.Add(a_classType);
    }
#endregion

#region WellKnown

    /// <summary>
    /// Returns the well known user for the supplied name.
    /// </summary>
    public ATWellknownUserAttribute GetWellknownUserAttr(string a_name)
    {
      // An unknown name yields null; only well-known user attributes are written to this map, so
      // the cast below holds.
      object ht = m_mapWellknownUsers[a_name];
      if (ht == null) 
      {
        return null;
      } 
      else 
      {
        ATWellknownUserAttribute sta_ret = (ATWellknownUserAttribute)ht;        
        return sta_ret;
      }
    }

    /// <summary>
    /// Returns the well known group for the supplied name.
    /// </summary>
    public ATWellknownGroupAttribute GetWellknownGroupAttr(string a_name)
    {
      object ht = m_mapWellknownGroups[a_name];
      if (ht == null) 
      {
        return null;
      } 
      else 
      {
        ATWellknownGroupAttribute sta_ret = (ATWellknownGroupAttribute)ht;
        return sta_ret;
      }
    }

    /// <summary>
    /// Returns the wellknown guid of a specific user or group.
    /// </summary>
    /// <param name="a_name">Name of the user or group.</param>
    /// <returns>Returns a ATGuid object with the corresponding guid.</returns>
    public ATGuid GetWellknownGuid(string a_name)
    {
      // Groups are looked up before users, so a name used by both resolves to the group's guid; an
      // unknown name gives the empty guid.
      ATWellknownGroupAttribute sta_groupAttr = GetWellknownGroupAttr(a_name);
      if (sta_groupAttr != null) {
        return sta_groupAttr.Id;
      }
      else{
        ATWellknownUserAttribute sta_userAttr = GetWellknownUserAttr(a_name);
        if (sta_userAttr != null) {
          return sta_userAttr.Id;
        }
        else{
          return Atlas.ATServices.EmptyGuid;
        }
      }
    }
#endregion

#region Privilege
    /// <summary>
    /// Returns the privilege attribute for the supplied name.
    /// </summary>
    public ATPrivilegeAttribute GetPrivilegeAttr(string a_name)
    {
      // The as cast turns both a missing name and an entry of another type into null.
      object obj = m_mapPrivilegeAttr[a_name];
      //if obj is null, the return below returns null, too
      return obj as ATPrivilegeAttribute;
    }
#endregion

    // Access check member function --------------------------------

#region Access Check

    /// <summary>
    /// Acces check for providing the result for a right at an objects acl.
    /// </summary>
    internal int Acc_AccessCheckAcl(
      ATSecurityAccessToken a_enquirerAccessToken,
      ATRightAttribute a_rightAttr,
      ATACMap a_objAcm,
      ATGuid a_objOwner)
    {
      // Results follow Acc_CheckAcl: 0 means undecided and lets the caller continue, 1 allows, -1
      // denies. A missing map is undecided, not a denial.
      if(a_objAcm == null) 
      {
        //During Login, the ACL is empty since it will not be retrieved from GlosDB because of insufficient rights
        return (0);
      }
      String sta_right = a_rightAttr.Name;
      ATACList sta_acl = a_objAcm.Get(sta_right);
      // No ACL for this right is also undecided.
      if(sta_acl == null) 
      {
        return (0);
      } 
      else 
      {
        int sta_ret = Acc_CheckAcl(
          a_enquirerAccessToken,
          a_objOwner,
          sta_acl);
        return(sta_ret);
      }
    } // EOF Acc_AccessCheckAcl

    /// <summary>
    /// Acces check for providing the result for a right at an objects role.
    /// </summary>
    internal int Acc_AccessCheckRole(
      ATSecurityAccessToken a_enquirerAccessToken,
      ATRightAttribute a_rightAttr,
      ATGuid a_objOwner,
      ATGuid a_roleParent)
    {
      // Check for ids, get the search set from the role container
      ATSearchListGuid sta_searchSet = m_cacheModule.GetHierarchyRoleHolderGuids(a_roleParent, a_rightAttr.Name);

      // The role check only ever returns 0 or 1; it never denies outright.
      if (sta_searchSet != null && Acc_CheckIdForRole(a_enquirerAccessToken, sta_searchSet, a_objOwner))
        return 1;

      // The SIP/XMPP fallback applies only to federation external users; every other user type
      // stops after the guid check.
      if (a_enquirerAccessToken.UserType != ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
        return 0;
      
      // Second check for sip/xmpp Addresses
      HashSet<string> sta_searchXmppAddressSet = m_cacheModule.GetHierarchyRoleHolderSipXmppAddresses(a_roleParent, a_rightAttr.Name);

      if (sta_searchXmppAddressSet != null && Acc_CheckSipXmppAddressForRole(a_enquirerAccessToken, sta_searchXmppAddressSet))
        return 1;
      
      return 0;
    } // EOF Acc_AccessCheckRole

    /// <summary>
    /// List of all right attribute for our class.
    /// This function is also called in many cases with a_classtype == null.
    /// </summary>
    internal ATRightAttribute Acc_GetRightAttribute(Type a_classType, String a_right)
    {
      ATRightAttribute sta_ret = m_rightCollection.GetRightAttribute(a_classType, a_right);
      return sta_ret;
    } // EOF Acc_GetRightAttribute

    /// <summary>
    /// List of all right attributes of a class
    /// This function is also called in many cases with a_classtype == null.
    /// </summary>
    public Hashtable Acc_GetRightAttributes(Type a_classType)
    {
      Hashtable sta_ret = m_rightCollection.GetRightAttributes(a_classType);
      return sta_ret;
    } // Acc_GetRightAttributes
#endregion

    /// <summary>
    /// Access check for determine if the user/group has the privileges.
    /// </summary>
    /// <param name="a_enquirerAccessToken">The enquirer accesstoken</param>
    /// <param name="a_privilegeBits">The privileges to check.</param>
    /// <returns>Returns true if the user has all the privileges, otherwise false.</returns>
    internal bool Acc_CheckPrivileges(
      ATSecurityAccessToken a_enquirerAccessToken,
      ATPrivilegeBits a_privilegeBits)
    {
      // An empty privilege request is never granted.
      if (a_privilegeBits.IsEmpty()) {
        return false;
      }

      // Despite its name, this variable holds the privileges of the token, which are compared
      // against the requested bits.
      ATPrivilegeBits sta_requestedPrivileges = a_enquirerAccessToken.PrivilegeBits;
      // A token without privilege bits is treated as holding none.
      if (sta_requestedPrivileges == null) {
        return false; // should not occur.
      }

      bool sta_ret = sta_requestedPrivileges.HasPrivilege(a_privilegeBits);
      return sta_ret;
    } // EOF Acc_CheckPrivileges

    #region Private member functions --------------------------------------------------

    // Compare the guid
    /// <summary>
    /// Checks the supplied guid against the acl.
    /// </summary>
    /// <param name="a_enquirerAccessInfo">The enquirer sectoken holding the guids.</param>
    /// <param name="a_idOwner">The guid of the owner of the object beeing verified.</param>
    /// <param name="a_acl">The acl to check against.</param>
    /// <returns>Returns 0 to continue verification, 1 to signalize a solved right, -1 to signalize a denial of the right.</returns>
    private int Acc_CheckAcl(
      ATSecurityAccessToken a_enquirerAccessToken,
      ATGuid a_idOwner,
      ATACList a_acl)
    {
      // The first matching entry decides, so entry order matters: an earlier deny beats a later
      // allow for the same enquirer.
      lock(a_acl) 
      {
        // Iterate trough the supplied acl.
        IEnumerator sta_array = a_acl.GetEnumerator();
        if (sta_array == null) {
          return 0;
        }
        while(sta_array.MoveNext()) {
          ATACEntry sta_curEntry = (ATACEntry)(sta_array.Current);
          ATGuid sta_curID = sta_curEntry.Id;
          // Check whether the user or the group is known in our tables. Pass the
          // guids directly to the hashtable.
          if(Acc_CheckIdForAcl(a_enquirerAccessToken, sta_curID, a_idOwner) == true) {
            // A match has been found.
            if(sta_curEntry.IsAllowed()) {
              // Access allowed.
              return(1);
            } else {
              // Access denied.
              return(-1);
            }
          }
        }
      }
      // No matching entry leaves the result open (0) for further checks.
      return(0);
    } // EOF Acc_CheckAcl

    /// <summary>
    /// This member function returns true, if the specified guid is
    /// hold in the given access token of the client.
    /// </summary>

    // Compare the IDs
    private bool Acc_CheckIdForAcl(
      ATSecurityAccessToken   a_enquirerAccessToken,  // user/group ids
      ATGuid                 a_idTrustee,              // tocheck
      ATGuid                 a_idOwner)                // check agains owner
    {
      // XSAll matches every enquirer, anonymous ones included, because it is checked before the
      // anonymous branch.
      if(a_idTrustee == Atlas.ATServices.GroupXSAllGuid) 
        return(true);

      // An anonymous token can match only XSAll or XSAnonym; owner, own id and group membership
      // are never considered for it.
      if (a_enquirerAccessToken.IsAnonym)
      {
        // Whenever we find the anonym group then all trustees also have
        // access rights to the object.
        if (a_idTrustee == Atlas.ATServices.GroupXSAnonymGuid)
          return (true);
        else
          return(false);
      }

      // Whenever we find the authnticate group then all trustees also have
      // access rights to the object.
      if (a_idTrustee == Atlas.ATServices.GroupXSAuthenticateGuid)
        return(true);

      // User as owner of the object
      if (a_idTrustee == Atlas.ATServices.UserXSOwnerGuid) {
        // The owner placeholder matches only when the enquirer owns the object; otherwise the
        // result is false without looking at groups.
        return((a_enquirerAccessToken.ClientUserID == a_idOwner));
      }

      // User itself, the special owner user can only be used to address a user as an owner.
      if (a_idTrustee == a_enquirerAccessToken.ClientUserID)
        return(true);
        
      // Iterate all groups
      IEnumerable sta_membership = a_enquirerAccessToken.GetGroupMembershipEnumerable();
      if (sta_membership == null) {
        return false;
      }
      // The membership collection stays locked during enumeration, so other code locking on it
      // cannot change it mid-iteration.
      lock(sta_membership) {
        IEnumerator sta_array = sta_membership.GetEnumerator();
        if (sta_array == null) {
          return (false);
        }
        while(sta_array.MoveNext() == true) {
          ATGuid sta_curGroupId = (ATGuid)sta_array.Current;
          if (sta_curGroupId == a_idTrustee) {
            // Match found.
            return(true);
          }
        }
      }
      return false;
    }
    /// <summary>
    /// This function is for checking the enabled access to a special sammler role.
    /// It uses the assigned roleholders, which get it's info from the sammler roleholder cache.
    /// In the cache the groups are not resolved!
    /// </summary>
    bool Acc_CheckIdForRole(
      ATSecurityAccessToken a_enquirerAccessToken,      // user/group ids
      ATSearchListGuid a_roleHolderGuids,        // tocheck
      ATGuid a_idOwner)                                                // check agains owner
    {
      // An empty holder list denies, even before XSAll is looked at.
      if (a_roleHolderGuids.Count == 0) {
        // not entry in cache.
        return false;
      }

      // Unlike the ACL check, the user's own id is tested before anonymity, so an anonymous token
      // whose id is listed still matches.
      if (a_roleHolderGuids.Contains(a_enquirerAccessToken.ClientUserID)) {
        return true;
      }
      if (a_roleHolderGuids.Contains(Atlas.ATServices.GroupXSAllGuid)) {
        return (true);
      }
 
      if (a_enquirerAccessToken.IsAnonym)
      {
        // Whenever we find the anonym group then all trustees also have
        // access rights to the object.
        if (a_roleHolderGuids.Contains(Atlas.ATServices.GroupXSAnonymGuid))
          return (true);
        else
          return(false);
      }

      // Whenever we find the authnticate group then all trustees also have
      // access rights to the object.
      if (a_roleHolderGuids.Contains(Atlas.ATServices.GroupXSAuthenticateGuid)) {
        return (true);
      }

      // User as owner of the object
      if (a_roleHolderGuids.Contains(Atlas.ATServices.UserXSOwnerGuid) &&
          a_enquirerAccessToken.ClientUserID == a_idOwner) {
        return (true);
      }
      
      // Iterate all groups
      IEnumerable sta_membership = a_enquirerAccessToken.GetGroupMembershipEnumerable();
      if (sta_membership == null) {
        return false;
      }
      lock(sta_membership) {
        IEnumerator sta_array = sta_membership.GetEnumerator();
        if (sta_array == null) {
          return (false);
        }
        while(sta_array.MoveNext() == true) {
          ATGuid sta_curGroupId = (ATGuid)sta_array.Current;
          // Groups in the cache are not resolved, so only groups listed directly in the token's
          // membership can match.
          if (a_roleHolderGuids.Contains(sta_curGroupId)) {
              // Match found.
              return(true);
          }
        }
      }
      return false;
    }
    /// <summary>
    /// This is the function for checking access to a special sammler role.
    /// It uses the assigned roleholders, which get it's info from the sammler roleholder cache.
    /// The same as Acc_CheckIdForRole, but for checking if the enquirers xmpp/sip address is in the list of roleholder sip xmpp addresses.
    /// The roleholder xmpp/sip address list only contains addresses for persons who are in a ContactList.
    /// </summary>
    bool Acc_CheckSipXmppAddressForRole(
      ATSecurityAccessToken a_enquirerAccessToken,      // enquirers sip/xmpp address
      HashSet<string> a_roleHolderXmppAddress)          // tocheck
    {
      // An enquirer without an address never matches.
      if (string.IsNullOrEmpty(a_enquirerAccessToken.XmppAddress)) {
        return false;
      }
      if (a_roleHolderXmppAddress.Count == 0) {
        // no entry in cache.
        return false;
      }
      // This is an exact set lookup; no address normalisation happens here.
      if (a_roleHolderXmppAddress.Contains(a_enquirerAccessToken.XmppAddress)) {
        return true;
      }

      return false;
    }

#endregion

    #region IATSecRoleHolderEvents Members
    /// <summary>
    /// To determine if the provided cache entry is out of date according
    /// to our conditions. So the event informs us that some configuration
    /// was changed and the caches may be outdated.
    /// </summary>
    /// <param name="a_cashCreationTime">The cache creation date.</param>
    /// <returns>returns false, if the cache is still alive, returns true if the cache is out of date.</returns>
    internal bool Acc_IsCacheOutOfDate(DateTime a_cashCreationTime)
    {
      // A cache created after the last event is current; with no event yet, the event time is
      // DateTime.MinValue and any later creation time passes.
      if (a_cashCreationTime > m_cacheEventParams.m_timeEventReceived == true) {
        // event is older than the cache, so the info is still valid
        return false;
      }

      if (m_cacheEventParams.m_bImmediately == true) {
        return true;
      }
      // A cache with no creation time is always out of date.
      if (a_cashCreationTime == DateTime.MinValue) {
        return true;
      }
      // A non-positive validity disables the grace period, so every cache created before the event
      // expires at once.
      if (m_cacheEventParams.m_maxValidTime <= 0) {
        return true;
      }
      // This is the hard limit: older than m_maxValidTime seconds means out of date, whatever the
      // random draw gives.
      if (a_cashCreationTime.AddSeconds(m_cacheEventParams.m_maxValidTime) < DateTime.Now) 
      {
        return true;
      }

      // Expiry is spread out by a random offset from 0 up to m_maxValidTime - 1. E.g. with 30 s, a
      // cache created 20 s before the event survives if the offset is 25 (creation + 25 s is after
      // the event) and expires if it is 5. The offset is drawn again on each call.
      int sta_rndAdd = m_cacheEventParams.GetRandomSeconds();
      DateTime sta_dtBegin = a_cashCreationTime.AddSeconds(sta_rndAdd);
      if (sta_dtBegin > m_cacheEventParams.m_timeEventReceived) 
      {
        return false;
      }

      return true;
    }
    /// <summary>
    /// Let the client ( or assessment server ) clear it's cache about security
    /// related data. For example if the security configuration has changed.
    /// </summary>
    /// <param name="a_dt">Time stamp.</param>
    /// <param name="a_bImmediately">If false the event allows to reset the caches after a maximum validity time. If true the caches are purged immedately.</param>
    /// <param name="aParams">Hash table with informarions regrading changed.</param>
    public void OnEmptyCache(DateTime a_dt, bool a_bImmediately, ATOnEmptyUserCacheParams aParams)
    {
      // A non-immediate event following an immediate one clears the immediate flag only once
      // m_maxValidTime seconds have passed since the earlier event. E.g. with 30 s, an event 40 s
      // later clears it, one 10 s later does not.
      if (a_bImmediately == false && m_cacheEventParams.m_bImmediately == true) 
      {
        if (m_cacheEventParams.m_timeEventReceived.AddSeconds(m_cacheEventParams.m_maxValidTime) < a_dt) 
        {
          m_cacheEventParams.m_bImmediately = false;
        }
      } 
      else 
      {
        m_cacheEventParams.m_bImmediately = true;
      }
      // The time is stored only after the flag decision, because that decision compares against
      // the previous event time.
      m_cacheEventParams.m_timeEventReceived = a_dt;
      // Without parameters the whole cache is cleared; with them, only the entries they name.
      if (aParams != null) 
      {
        m_cacheModule.Clear(aParams);
      } else {
        m_cacheModule.Clear();
      }
      // Subscribers are notified after the cache is cleared, so they see the emptied state.
      this.Priv_FireOnSecurityChanged(a_dt, aParams);
    } // EOF OnEmptyCache

    /// <summary>
    /// Because this is a struct held in a field, writes such as m_cacheEventParams.m_bImmediately
    /// change the field in place; copying it into a local would change only the copy.
    /// </summary>
    private struct CacheEventParams {
      /// <summary>Time the last cache event was received.</summary>
      public DateTime m_timeEventReceived;
      /// <summary>If true, the event clears our cache immedietly.</summary>
      public bool m_bImmediately;
      /// <summary>The maximum validity time of cache entries in seconds.</summary>
      public int m_maxValidTime;
      /// <summary>The random number generator.</summary>
      public Random m_random;
      /// <summary>
      /// Initializes the configuration event params.
      /// </summary>
      /// <param name="a_dt">Time of change.</param>
      /// <param name="a_maxValidTime">The maximum time span in seconds, cache informations may 
      /// be stored.</param>
      public CacheEventParams(DateTime a_dt, int a_maxValidTime)
      {
        m_timeEventReceived = a_dt;
        m_bImmediately = false;
        m_random = new Random();
        // A negative validity is stored as 0, which makes every cache created before an event out
        // of date immediately.
        if (a_maxValidTime < 0) {
          m_maxValidTime = 0;
          return;
        }
        m_maxValidTime = a_maxValidTime;
      }
      /// <summary>
      /// Returns a random range of seconds.
      /// </summary>
      /// <returns>Integer value range of seconds.</returns>
      public int GetRandomSeconds()
      {
        if (m_maxValidTime <= 0) 
        {
          return 0;
        }
        // Random.Next(n) returns 0 to n - 1; e.g. 30 gives 0 to 29.
        return m_random.Next(m_maxValidTime);
      }
    } // EOF CacheEventParams

    /// <summary>
    /// Starts with no event received (DateTime.MinValue) and a validity of 30 seconds.
    /// </summary>
    CacheEventParams m_cacheEventParams =  new CacheEventParams(DateTime.MinValue, 30);
    #endregion

    #region Priv_FireOnSecurityChanged
    private void Priv_FireOnSecurityChanged(DateTime a_dt, ATOnEmptyUserCacheParams aParams)
    {
      try 
      {
        Delegate[] sta_arSubscribers = null;
        if (this.EventOnSecurityChanged == null) 
        {
          return;
        } 
        else 
        {
          // Each subscriber is invoked on its own, so one that throws does not keep the others
          // from being called; its exception is discarded.
          sta_arSubscribers = this.EventOnSecurityChanged.GetInvocationList();

          ATDelegateOnSecurityChanged sta_asynchDel = null;
          foreach (Delegate sta_del in sta_arSubscribers) 
          {
            try 
            {
              sta_asynchDel = (ATDelegateOnSecurityChanged)sta_del;
              sta_asynchDel.Invoke(a_dt, aParams);
            } 
            catch(Exception) 
            {
            }
          }
        }
      }
      catch(Exception) 
      {}
    } // EOF Priv_FireOnSecurityChanged

    private void Priv_FireOnSecurityGroupPrivilegeChanged(DateTime a_dt)
    {
      try 
      {
        Delegate[] sta_arSubscribers = null;
        if (this.EventOnGroupPrivilegeChanged == null) 
        {
          return;
        } 
        else 
        {
          // Same per-subscriber invocation as Priv_FireOnSecurityChanged.
          sta_arSubscribers = this.EventOnGroupPrivilegeChanged.GetInvocationList();

          ATDelegateOnGroupPrivilegeChanged sta_asynchDel = null;
          foreach (Delegate sta_del in sta_arSubscribers) 
          {
            try 
            {
              sta_asynchDel = (ATDelegateOnGroupPrivilegeChanged)sta_del;
              sta_asynchDel.Invoke(a_dt);
            } 
            catch(Exception) {}
          }
        }
      }
      catch(Exception) {}
    }//EOF Priv_FireOnSecurityGroupPrivilegeChanged
    #endregion

    #region IATSecUserManagerEvents Member functions

    /// <summary>
    /// returns a Hashtable
    /// </summary>
    /// <param name="a_classType"></param>
    /// <returns></returns>
    public Hashtable GetRightAttributes(Type a_classType)
    {
      return Acc_GetRightAttributes(a_classType);
    }

    public void OnGroupPrivilegeChanged(DateTime a_dt)
    {
      this.Priv_FireOnSecurityGroupPrivilegeChanged(a_dt);
    }
    #endregion
  }
}
