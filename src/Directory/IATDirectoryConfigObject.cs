/*
 * Common view of a directory object: its classes, guid, parent guid, name, modify time and a
 * settable description.
 */
using System;

namespace CALBEREL.Atlas.Directory
{
    public interface IATDirectoryConfigObject
    {
        String[] ObjectClass { get; }

        ATGuid ObjectGuid { get; }
        ATGuid ParentObjectGuid { get; }
        string ObjectName { get; }
        string Description { get; set; }
        DateTime ModifyTimeStamp { get; }
    }
}
