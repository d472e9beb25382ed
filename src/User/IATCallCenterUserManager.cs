using CALBEREL.Atlas;
using System;

namespace CALBEREL.Atlas.User {
    /// <summary>
    /// Manager for CallCenter-Service
    /// </summary>
    public interface IATCallCenterUserManager {

    /// <summary>
    /// Formatiert die XMPP-Adresse des CC-Users.
    /// </summary>
    /// <param name="a_guid">Guid des CC-Users bzw. seines Profils.</param>
    /// <param name="a_account">Konto, welches dem Benutzer zugeordnet werden soll.</param>
    /// <returns>Die formatierte Uri.</returns>
    ATUri CCUserFormatXmppAddress(ATGuid a_guid, ATUri a_account = null);

    /// <summary>
    /// The parent GUID and parent name are optional and default to null. The bool result reports
    /// the outcome of the add or update.
    /// </summary>
    bool CCUserAddOrUpdate(ATGuid a_guid, ATUri a_account, String a_firstName, String a_lastName, String[] a_telephoneNumbers,
      String a_description, String a_providerInfo, ATGuid? a_parentGuid = null, String a_parentName = null);

    /// <summary>
    /// Returns the serialised user for the given GUID.
    /// </summary>
    ATUserSerial CCUserGet(ATGuid a_guid);

    /// <summary>
    /// The Boolean result reports whether the delete took place.
    /// </summary>
    Boolean CCUserDelete(ATGuid a_guid);

    bool IsCCUserCreated(ATGuid a_guid);
  }
}
