using CALBEREL.Atlas.User;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.User {
	/// <summary>
	/// Interface to manage user relationships.
	/// </summary>
	public interface IATBranchRelationshipManager { 
    /// <summary>
    /// Sets the default user relationship of all external partners of configgroup and his branch
    /// to aRelationship. The existing relationship will be deleted.
    /// </summary>
    /// <param name="aConfiGroupGuid">GUID of config group.</param>
    /// <param name="aRelationship">New default relationship for all external partners.</param>
    void RelationshipSetDefaultForExternal(ATGuid aConfiGroupGuid, ATUserRelationshipType aRelationship);

    /// <summary>
    /// Sets the default user relationship of all other branches to aRelationship.
    /// </summary>
    /// <param name="aConfiGroupGuid">GUID of config group.</param>
    /// <param name="aRelationship">New default relationship for all other branches.</param>
    void RelationshipSetDefaultForOtherBranches(ATGuid aConfiGroupGuid, ATUserRelationshipType aRelationship);

    /// <summary>
    /// Sets the default user relationship of the own branch to aRelationship.
    /// </summary>
    /// <param name="aConfiGroupGuid">GUID of config group.</param>
    /// <param name="aRelationship">New default relationship for the own branch.</param>
    void RelationshipSetDefaultForOwnBranch(ATGuid aConfiGroupGuid, ATUserRelationshipType aRelationship);
  } 
}
