using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// base container class
    /// </summary>
    [Serializable]
    public class ATContainerSerialBase : IATDirectoryConfigObject, IATSecuredObjectSerial
    {
        /// <summary>
        /// secure object
        /// </summary>
        protected ATSecuredObjectImpl m_secObjImpl;
        /// <summary>
        /// object class
        /// </summary>
        protected string[] m_objectClass;
        /// <summary>
        /// object guid
        /// </summary>
        protected ATGuid m_objectGuid;
        /// <summary>
        /// parent object guid
        /// </summary>
        protected ATGuid m_parentObjectGuid;
        /// <summary>
        /// container description
        /// </summary>
        protected string m_description;
        /// <summary>
        /// container name
        /// </summary>
        protected string m_name;

        /// <summary>
        /// Human readable DN path. If not set, it is retrieved by ReadableDN property (performance issue - the more objects, the longer it takes).
        /// </summary>
        private string m_readableDN;

        /// <summary>
        /// flag which indicates if object can be deleted
        /// </summary>
        protected bool m_bCanDelete;

        /// <summary>
        /// contains the object type for AD evaluation
        /// </summary>
        protected string m_objectType;

        /// <summary>
        /// config object factory
        /// </summary>
        /// <param name="a_iif">initialisation interface</param>
        /// <returns>the created object</returns>
        public static ATContainerSerialBase CreateInstance(IContainerBaseSerialInit a_iif)
        {
            // Builds a plain base container whose object type comes from the initialisation
            // interface.
            ATContainerSerialBase obj = new ATContainerSerialBase(a_iif);
            return obj;
        } // CreateInstance

        /// <summary>
        /// config object factory
        /// </summary>
        /// <param name="a_parentGuid">parent object guid, use ATGuid.EmptyGuid() if object has no parent</param>
        /// <param name="a_objectGuid">guid of new config object</param>
        /// <param name="a_objectType">object type</param>
        /// <param name="a_modifyTimeStamp">modify timestamp</param>
        /// <returns>the created object</returns>
        public static ATContainerSerialBase CreateInstance(ATGuid a_parentGuid, ATGuid a_objectGuid, string a_objectType, DateTime a_modifyTimeStamp)
        {
            // The object type string is taken as given. No check is made that it names a known
            // container kind.
            ATContainerSerialBase obj = new ATContainerSerialBase(a_parentGuid, a_objectGuid, a_objectType, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// config object factory
        /// </summary>
        /// <param name="a_parentGuid">parent object guid, use ATGuid.EmptyGuid() if object has no parent</param>
        /// <param name="a_objectGuid">guid of new organisation</param>
        /// <param name="a_objectType">object type</param>
        /// <param name="a_modifyTimeStamp">modify timestamp</param>
        /// <returns>the created object</returns>
        public static ATContainerSerialBase CreateInstance(string a_parentGuid, string a_objectGuid, string a_objectType, DateTime a_modifyTimeStamp)
        {
            // Both strings are parsed before the container is constructed.
            ATGuid guidParent = ATGuid.Parse(a_parentGuid);
            ATGuid guidObject = ATGuid.Parse(a_objectGuid);

            ATContainerSerialBase obj = new ATContainerSerialBase(guidParent, guidObject, a_objectType, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// modify time
        /// </summary>
        private DateTime m_modifyTimeStamp = DateTime.MinValue;

        /// <summary>
        /// container description constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_parentGuid">parent GUID, use ATGuid.EmptyGuid() if container has no parent</param>
        /// <param name="a_objectGuid">object's GUID</param>
        /// <param name="a_objectType">object type</param>
        /// <param name="a_modifyTimeStamp">the last modification time</param>
        protected ATContainerSerialBase(ATGuid a_parentGuid, ATGuid a_objectGuid, string a_objectType, DateTime a_modifyTimeStamp)
        {
            // The secured object is always created, so Acm, Owner and the ACE methods never find
            // it null. ObjectClass and Description stay null on this path.
            m_secObjImpl = new ATSecuredObjectImpl();
            m_parentObjectGuid = a_parentGuid;
            m_objectGuid = a_objectGuid;
            m_modifyTimeStamp = a_modifyTimeStamp;
            m_objectType = a_objectType;
            m_name = "";
            // An empty readable DN makes DN return empty. Providers can use this to tell that the
            // path was not supplied.
            m_readableDN = "";
        } // ATContainerBase

        /// <summary>
        /// container description constructor, used by AtlasContainers only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_iif">object initialisation interface</param>
        protected ATContainerSerialBase(IContainerBaseSerialInit a_iif)
        {
            // The access map must be set after the secured object is created, because it is
            // applied to that new instance.
            this.m_secObjImpl = new ATSecuredObjectImpl();
            this.m_secObjImpl.SetACMap(a_iif.Acm);
            this.m_secObjImpl.Owner = a_iif.Owner;
            this.m_objectClass = a_iif.ObjectClass;
            this.m_objectGuid = a_iif.ObjectGuid;
            this.m_parentObjectGuid = a_iif.ParentObjectGuid;
            this.m_description = a_iif.Description;
            this.m_name = a_iif.ObjectName;
            // The readable DN is taken from the data adapter, so it does not have to be resolved
            // later for every object.
            this.m_readableDN = a_iif.iif_ReadableDN;          // the humanreadable DN is set by data adapter - performance issue
            // If reading the modify time stamp throws, construction continues with
            // DateTime.MinValue instead of failing.
            try
            {
                this.m_modifyTimeStamp = a_iif.ModifyTimeStamp;
            }
            catch
            {
                this.m_modifyTimeStamp = DateTime.MinValue;
            }
            // The delete flag and object type are read once here. CanDelete and ObjectType never
            // change afterwards.
            this.m_bCanDelete = a_iif.iif_CanDelete();
            this.m_objectType = a_iif.iif_ObjectType();
        } // ATContainerBase

        /// <summary>
        /// object's access control list property
        /// </summary>
        public ATACMap Acm
        {
            get { return this.m_secObjImpl.Acm; }
            // Setting the map replaces it through the secured object. The getter reads back
            // whatever that object holds.
            set { this.m_secObjImpl.SetACMap(value); }
        } // Acm

        /// <summary>
        /// object's owner property
        /// </summary>
        public ATGuid Owner
        {
            get { return this.m_secObjImpl.Owner; }
            set { this.m_secObjImpl.Owner = value; }
        } // Owner

        /// <summary>
        /// Clears the acm map.
        /// </summary>
        public void ClearACMap()
        {
            m_secObjImpl.ClearACMap();
        } // ClearACMap

        /// <summary>
        /// name parts are delimited using ':'.<BR></BR>
        /// first name part is the right's name.<BR></BR>
        /// all remaining parts contribute to the right's path and build a tree.<BR></BR>
        /// null or empty right's name invalidates the whole string.<BR></BR>
        /// trailing name parts are optional.<BR></BR>
        /// all name parts are left/right trimmed.
        /// </summary>
        /// <param name="a_right">name string</param>
        /// <param name="a_id">wrapper associated with the name string's leaf node's value</param>
        /// <param name="a_bAllowed">true: allow access, false: deny access</param>
        public void AddACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            m_secObjImpl.AddACE(a_right, a_id, a_bAllowed);
        } // AddACE

        /// <summary>
        /// name parts are delimited using ':'.<BR></BR>
        /// first name part is the right's name.<BR></BR>
        /// all remaining parts contribute to the right's path and build a tree.<BR></BR>
        /// null or empty right's name invalidates the whole string.<BR></BR>
        /// trailing name parts are optional.<BR></BR>
        /// all name parts are left/right trimmed.
        /// </summary>
        /// <param name="a_right">name string</param>
        /// <param name="a_id">wrapper associated with the name string's leaf node's value</param>
        /// <param name="a_bAllowed">true: allow access, false: deny access</param>
        public void InsertACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            m_secObjImpl.InsertACE(a_right, a_id, a_bAllowed);
        } // InsertACE

        /// <summary>
        /// object's object class property
        /// </summary>
        public string[] ObjectClass
        {
            get { return m_objectClass; }
        } // ObjectClass

        /// <summary>
        /// object's object type property
        /// </summary>
        /// <returns></returns>
        public string ObjectType
        {
            get { return m_objectType; }
        } // ObjectType

        /// <summary>
        /// CanDelete property - checked based on AD settings<BR></BR>
        /// </summary>
        /// <returns>true, if container can be deleted, false otherwise</returns>
        public bool CanDelete
        {
            get { return m_bCanDelete; }
        } // CanDelete

        /// <summary>
        /// object's guid property
        /// </summary>
        public ATGuid ObjectGuid
        {
            get { return this.m_objectGuid; }
            set { this.m_objectGuid = value; }
        } // ObjectGuid

        /// <summary>
        /// ATContainer container's containter guid accessor.<BR />
        /// This function returns the GUID of the config object's parent config object.
        /// </summary>
        public ATGuid ParentObjectGuid
        {
            get { return this.m_parentObjectGuid; }
            set { this.m_parentObjectGuid = value; }
        } // ParentObjectGuid

        /// <summary>
        /// container description accessor method.
        /// </summary>
        public string Description
        {
            get { return this.m_description; }
            // A null description is stored as an empty string, so after assignment the getter
            // never returns null.
            set { if (value == null) { this.m_description = ""; } else { this.m_description = value; } }
        } // Description

        /// <summary>
        /// container description accessor method.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">if set operation's parameter is null</exception>
        /// <exception cref="System.ArgumentException">if set operation's parameter is empty</exception>
        public string ObjectName
        {
            get { return this.m_name; }
            set
            {
                // Null and empty names are both rejected. Constructors may still leave m_name
                // empty, since they bypass this setter.
                if (null == value)
                {
                    throw new System.ArgumentNullException();
                }

                if (0 == value.Length)
                {
                    throw new System.ArgumentException();
                } // if error

                m_name = value;
            }
        } // Name

        /// <summary>
        /// returns the human readable DN for current user<br/>
        /// throws if there is no value or user has no read access rights on the object
        /// </summary>
        public string ReadableDN
        {
            get
            {
                // Every failure of the lookup, including missing read rights, ends in an empty
                // string. Callers cannot tell "no access" from "no DN".
                try
                {
                    string strResult = String.Empty;
                    ATDirectoryServices.GetHumanReadableDN(m_readableDN, ref strResult);
                    return strResult;
                }
                catch
                {
                    return String.Empty;
                }
            }
        } // ReadableDN

        /// <summary>
        /// property DN: sets m_readableDN<br/>
        /// used by ATContainerProvider in case of search<br/>
        /// no exception checking is on purpose because provider can tell if m_readableDN is empty.
        /// </summary>
        public string DN
        {
            // Returns the stored path unresolved, which may be empty. Unlike ReadableDN, it never
            // queries the directory.
            get { return m_readableDN; }
        } // DN

        /// <summary>
        /// object's modify time stamp
        /// </summary>
        public DateTime ModifyTimeStamp
        {
            // The value is read-only after construction. After deserialization it is marked as
            // UTC.
            get { return this.m_modifyTimeStamp; }
        }  // ModifyTimeStamp

        /// <summary>
        /// process after deserialization
        /// </summary>
        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
            // Type DateTime is serialized w/o info that is Universal (UTC) or not
            // Resulting DateTime object after de-serialization isn't UTC. Because .NET does know.
            // So we have to explicit re-tell it
            this.m_modifyTimeStamp = DateTime.SpecifyKind(this.m_modifyTimeStamp, DateTimeKind.Utc);
        }   // OnDeserializedMethod
        
    } // ATContainerSerialBase
}
