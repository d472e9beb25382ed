using System;
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Container;

namespace CALBEREL.Atlas.User {

  /// <summary>
  /// Interface which handles the mapping between config groups and user secured groups
  /// </summary>
  [ATContract(typeof(IATTeamRoleManager), null)]
  public interface IATTeamRoleManager {
    /// <summary>
    /// Resolves the team object and returns its role information.
    /// </summary>
    /// <param name="a_teamObjectGuid">Id of <see cref="ATConfigGroup"/> or <see cref="ATUserSecuredGroup"/>.</param>
    /// <returns>Result instance</returns>
    ATTeamRoleInfo GetTeamRoleInfo(ATGuid a_teamObjectGuid);

    /// <summary>
    /// Removes the team and its roles.
    /// </summary>
    /// <param name="a_teamObjectGuid">Id of <see cref="ATConfigGroup"/> or <see cref="ATUserSecuredGroup"/></param>
    void RemoveTeam(ATGuid a_teamObjectGuid);

    /// <summary>
    /// Accepts a fresh version of role and team mapping.
    /// </summary>
    /// <param name="a_roleInfo">The role information of the team object <see cref="ATConfigGroup"/> or <see cref="ATUserSecuredGroup"/>.</param>
    /// <param name="a_teamName">Team desk name</param>
    /// <returns>action result for config and user secured group.</returns>
    Tuple<ATChangedGroupResult, ATChangedGroupResult> AddOrUpdate(ATTeamRoleInfo a_roleInfo, String a_teamName);

    /// <summary>
    /// Returns all users of the group and members of sub groups recursively. 
    /// </summary>
    /// <param name="a_groupGuid">The <see cref="ATUserSecuredGroup"/> guid.</param>
    /// <returns>All users of the specified team</returns>
    HashSet<ATGuid> GetUsersOfGroupsRecursive(ATGuid a_groupGuid);

    /// <summary>
    /// Resolves user secured group of config group associated with a team.
    /// </summary>
    /// <param name="a_configGroupGuid">Id of <see cref="ATConfigGroup"/> or <see cref="ATUserSecuredGroup"/></param>
    /// <returns>Guid of <see cref="ATUserSecuredGroup"/></returns>
    ATGuid GetUserSecGroupOfConfigGroup(ATGuid a_configGroupGuid);

    /// <summary>
    /// Retrieves id of config group associated with user secured group.
    /// </summary>
    /// <param name="a_userSecGroupGuid">Id of <see cref="ATUserSecuredGroup"/></param>
    /// <returns>Guid of <see cref="ATConfigGroup"/></returns>
    ATGuid GetConfigGroupOfUserSecGroup(ATGuid a_userSecGroupGuid);
  }
}
