/*
 * Read-only directory group data for initialising a group serial: name, DNs, type, internal flag,
 * privilege bits and delete permission.
 */
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.User
{
    public interface IGroupSerialInit : IATDirectoryConfigObject
    {
        string iif_ReadableDN { get; }
        string iif_DN { get; }

        // rights
        ATPrivilegeBits iif_PrivilegeBits { get; }
        bool iif_AllowDelete { get; }

        // specific
        bool iif_InternalGroup { get; }
        string iif_GroupType { get; }
        string iif_Name { get; }
    }
}
