/*
 * Reads, saves or callback-updates a user's client data held as string key-value pairs; both
 * writing members merge by default.
 */
using System;
using System.Collections.Generic;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.User {  
  /// <summary>
  /// Manager for ClientData-Service
  /// </summary>
  public interface IATUserClientDataManager {
    Dictionary<String, String> ClientDataGet(ATGuid aUserGuid);

    void ClientDataSave(ATGuid aUserGuid, Dictionary<String, String> aData, Boolean aMergeData = true);

    /// <summary>
    /// The callback receives a string dictionary and returns a Boolean.
    /// </summary>
    void ClientDataUpdate(ATGuid aUserGuid, Func<Dictionary<String, String>, Boolean> aUpdateData, Boolean aMergeData = true);
  }
}
