/*
 * Hooks for role holder insert, delete, move and rename. DoInsert passes the modify timestamp and
 * count by ref, so the handler can update the caller's values.
 */
using System;

namespace CALBEREL.Atlas.Directory
{
    public interface IATDirectoryRoleHolderEvents
    {
        void DoInsert(ATGuid a_guid, bool a_userInheritanceAllowed, bool a_ownerRoleholderInheritanceAllowed, ref DateTime a_modifyTS, ref int a_modifyCount);
        void DoDelete(ATGuid a_guid);
        void DoMove(ATGuid a_guid, ATGuid a_newParentGuid);
        void DoRename(ATGuid a_guid, String a_newRDN);
    }
}
