/*
 * Reads, saves, deletes, moves, creates and duplicates containers by ATGuid, and also creates and
 * lists branches and config groups. ContainerGetNew and ContainerGetDuplicate return a serial
 * object, and ContainerCreate takes one under a parent and returns an ATGuid. The config group
 * lookups also resolve a group's resource containers and its branch guid.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Container
{
    public interface IATContainerManager
    {
        ATContainerSerialBase ContainerGet(ATGuid a_guid);
        bool ContainerExists(ATGuid a_guid, string a_objectType = "");

        /// <summary>
        /// The guids come in an untyped ArrayList, so wrong element types are not caught at build
        /// time.
        /// </summary>
        ArrayList ContainerGetAll2(ArrayList a_guids);

        ArrayList ContainerGetAll();

        void ContainerSave(ATContainerSerialBase a_con);

        void ContainerDelete(ATGuid a_guid);

        int ContainerDeleteAll(ArrayList a_guids);

        int ContainerMoveAll(ATGuid a_newParentGuid, ArrayList a_guids);

        ATContainerSerialBase ContainerGetNew(ATGuid aNewParentGuid, string aName, string aDescription);

        ATContainerSerialBase ContainerGetDuplicate(ATGuid a_newParentGuid, ATGuid a_guid);

        ATGuid ContainerCreate(ATGuid aNewParentGuid, ATContainerSerialBase aSerialBase);

        void ReloadAll();

        string GetContainerDescription(ContainerTypes a_containerTyp);

        ATBranch BranchGetNew(ATGuid aParentGuid);

        List<ATBranch> BranchGetAll(bool aIncludeWellKnown);

        ATConfigGroup ConfigGroupGetNew(ATGuid aParentGuid);

        ATConfigGroupTemplateContainer ConfigGroupTemplateContainerGetNew(ATGuid aConfigGroupGuid, string aName,
            string aDescription);

        List<ATConfigGroup> ConfigGroupGetAll(ATGuid aParentGuid);

        /// <summary>
        /// Batch form of the overload above: a set of parent guids goes in and a
        /// ConcurrentDictionary from ATGuid to config group lists comes out. Because the parents
        /// arrive in a HashSet, no parent guid can appear twice.
        /// </summary>
        ConcurrentDictionary<ATGuid, List<ATConfigGroup>> ConfigGroupGetAll(HashSet<ATGuid> aParentGuids);

        List<ATGuid> ConfigGroupGetGuidsAll(ATGuid aParentGuid);

        ATGuid ConfigGroupGuidGetResContainer(ATGuid aGuid);

        ATGuid ConfigGroupGuidGetResContainerVip(ATGuid aGuid);

        ATGuid ConfigGroupGetBranchGuid(ATGuid aGuid);
    }
}
