using System;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.User {
  /// <summary>
  /// Manager for federation external Users who can communicate to internal Users ...
  /// </summary>
  public interface IATFederationExtUserManager {
    /// <summary>
    /// Notifies subscribers that an external federation user was deleted
    /// </summary>
    event EventHandler<ATOnFedExtUserDeletedEventArgs> OnFedExtUserDeleted;

    /// <summary>
    /// The SIP/XMPP address is the lookup key for the overloads below. The result is the GUID of
    /// the new user.
    /// </summary>
    ATGuid FedExtUserCreate(String a_firstName, String a_lastName, String a_sipXmppAddress);

    ATUserSerial FedExtUserGet(String a_sipXmppAddress);

    ATGuid FedExtUserGetGuid(String a_sipXmppAddress);

    void FedExtUserDelete(ATGuid a_guid);

    void FedExtUserDelete(String a_sipXmppAddress);

    /// <summary>
    /// Deletes every federation external user, not just one.
    /// </summary>
    void FedExtUserDeleteAll();

    Boolean IsFedExtUserCreated(ATGuid a_guid);

    /// <summary>
    /// The out parameter receives the user's GUID. Read it together with the returned Boolean.
    /// </summary>
    Boolean IsFedExtUserCreated(String a_sipXmppAddress, out ATGuid a_userGuid);

    /// <summary>
    /// Records activity for the user, either by GUID or by address.
    /// </summary>
    void FedExtUserSetActivity(ATGuid a_guid);

    void FedExtUserSetActivity(String a_sipXmppAddress);
  }
}
