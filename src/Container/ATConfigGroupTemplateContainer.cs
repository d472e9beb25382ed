using System;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// config group template container
    /// </summary>
    [Serializable]
    public class ATConfigGroupTemplateContainer : ATContainerSerialBase
    {
        #region Construction

        /// <summary>
        /// Create a new instance of a config group template container. Container is not stored in directory!
        /// </summary>
        /// <param name="a_iif">initialisation interface</param>
        /// <returns>the new config group template container object</returns>
        public static ATConfigGroupTemplateContainer CreateInstance(IContainerConfigGroupTemplatesSerialInit a_iif)
        {
            // The container exists only in memory. It adds no data beyond the base class.
            ATConfigGroupTemplateContainer obj = new ATConfigGroupTemplateContainer(a_iif);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a config group template container. Container is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">container guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new config group template container object</returns>
        public static ATConfigGroupTemplateContainer CreateInstance(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
        {
            // Uses the fixed object type "ATContainerServices.ConfigGroupTemplates", set by the
            // protected constructor.
            ATConfigGroupTemplateContainer obj = new ATConfigGroupTemplateContainer(a_parentGuid, a_objectGuid, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a config group template container. Container is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">container guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new config group template container object</returns>
        public static ATConfigGroupTemplateContainer CreateInstance(string a_parentGuid, string a_objectGuid, DateTime a_modifyTimeStamp)
        {
            // Both strings are parsed before the container is constructed.
            ATGuid guidParent = ATGuid.Parse(a_parentGuid);
            ATGuid guidObject = ATGuid.Parse(a_objectGuid);

            // All state lives in ATContainerSerialBase. This class only fixes the object type.
            ATConfigGroupTemplateContainer obj = new ATConfigGroupTemplateContainer(guidParent, guidObject, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// config group templates container constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if container data is valid.
        /// </summary>
        /// <param name="a_parentGuid">parent GUID, use ATGuid.EmptyGuid() if container has no parent</param>
        /// <param name="a_objectGuid">object's GUID</param>
        /// <param name="a_modifyTimeStamp">the last modification time</param>
        protected ATConfigGroupTemplateContainer(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
            : base(a_parentGuid, a_objectGuid, "ATContainerServices.ConfigGroupTemplates", a_modifyTimeStamp)
        {
        } // ATConfigGroupTemplateContainer

        /// <summary>
        /// config group templates container initialisation object constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if container data is valid.
        /// </summary>
        /// <param name="a_iif">object initialisation interface</param>
        protected ATConfigGroupTemplateContainer(IContainerConfigGroupTemplatesSerialInit a_iif)
            : base(a_iif)
        {
        } // ATConfigGroupTemplateContainer
        
        #endregion Construction
    } // ATConfigGroupTemplateContainer
}
