/*
 * Joins the directory object and secured serial contracts, adding object type, readable DN and
 * deletability.
 */
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Container
{
    public interface IContainerBaseSerialInit : IATDirectoryConfigObject, IATSecuredObjectSerial
    {
        string iif_ObjectType();

        string iif_ReadableDN { get; }

        bool iif_CanDelete();
    }
}
