using System;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// generic container, locator
    /// </summary>
    [Serializable]
    public class ATContainerSerialOrganizationalUnit : ATContainerSerialBase
    {
        #region Construction

        /// <summary>
        /// Create a new instance of a container object. Container is not stored in directory!
        /// </summary>
        /// <param name="a_iif">initialisation interface</param>
        /// <returns>the new container description object</returns>
        public static ATContainerSerialOrganizationalUnit CreateInstance(IOrganizationalUnitSerialInit a_iif)
        {
            // The container exists only in memory. It adds no data beyond the base class.
            ATContainerSerialOrganizationalUnit obj = new ATContainerSerialOrganizationalUnit(a_iif);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a container object. Container is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">container guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new container description object</returns>
        public static ATContainerSerialOrganizationalUnit CreateInstance(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
        {
            // Uses the fixed object type "ATContainerServices.OrganizationalUnit", set by the
            // protected constructor.
            ATContainerSerialOrganizationalUnit obj = new ATContainerSerialOrganizationalUnit(a_parentGuid, a_objectGuid, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a container object. Container is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">container guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new container description object</returns>
        public static ATContainerSerialOrganizationalUnit CreateInstance(string a_parentGuid, string a_objectGuid, DateTime a_modifyTimeStamp)
        {
            // Both strings are parsed before the container is constructed.
            ATGuid guidParent = ATGuid.Parse(a_parentGuid);
            ATGuid guidObject = ATGuid.Parse(a_objectGuid);

            // All state lives in ATContainerSerialBase. This class only fixes the object type on
            // the descriptive path.
            ATContainerSerialOrganizationalUnit obj = new ATContainerSerialOrganizationalUnit(guidParent, guidObject, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// container description constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_parentGuid">parent GUID, use ATGuid.EmptyGuid() if container has no parent</param>
        /// <param name="a_objectGuid">object's GUID</param>
        /// <param name="a_modifyTimeStamp">the last modification time</param>
        protected ATContainerSerialOrganizationalUnit(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
            : base(a_parentGuid, a_objectGuid, "ATContainerServices.OrganizationalUnit", a_modifyTimeStamp)
        {
        } // ATContainerDescription

        /// <summary>
        /// generic container initialisation object constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_iif">object initialisation interface</param>
        protected ATContainerSerialOrganizationalUnit(IOrganizationalUnitSerialInit a_iif)
            : base(a_iif)
        {
        } // ATContainerSerialBase

        #endregion Construction
    } // ATGenericContainerSerialBase
}
