using System;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
    /// Directory object with access control map
	/// </summary>
    [Serializable]
    [ATDirectoryClassAttribute(new String[] { ClassName })]
    public abstract class ATDirectoryClassSecured : ATDirectoryClass, CALBEREL.Atlas.Security.IATSecuredObject, CALBEREL.Atlas.Security.IATSecuredObjectSerial
    {
        // Used by InitRoleHolder; an empty GUID means the object has no role holder.
        public abstract ATGuid GetRoleParentGuid();
        public const string ClassName = "calberelAtlasDirectoryClassSecured";
        public const string PropertyNameCalberelAtlasSecuredObject = "calberelAtlasDirectoryClassSecured_securedObject";

        /// <summary>
        /// constructor
        /// </summary>
        public ATDirectoryClassSecured()
        {
            m_secObjImpl = new ATSecuredObjectImpl();
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="a_objectGuid"></param>
        protected ATDirectoryClassSecured(ATGuid a_objectGuid) : base(a_objectGuid)
        {
            m_secObjImpl = new ATSecuredObjectImpl();
        }

        // No explicit base call, so the parameterless ATDirectoryClass constructor runs.
        protected ATDirectoryClassSecured(ATGuid a_owner,ATACMap a_acm)
        {
            m_secObjImpl = new ATSecuredObjectImpl(a_owner,a_acm);
        }

        public ATACMap Acm
        {
            get
            {
                if (null == m_secObjImpl)
                {
                    throw new System.FieldAccessException();
                }
                return m_secObjImpl.Acm;
            }
            set
            {
                if (null == m_secObjImpl)
                {
                    throw new System.FieldAccessException();
                }
                m_secObjImpl.SetACMap(value);
            }
        }

        public ATGuid Owner
        {
            get
            {
                if (null == m_secObjImpl)
                {
                    throw new System.FieldAccessException();
                }
                return m_secObjImpl.Owner;
            }
            set
            {
                if (null == m_secObjImpl)
                {
                    throw new System.FieldAccessException();
                }
                // Cleared because the cached container GUIDs were queried for the previous owner.
                m_userResourceContainerGuids = null;
                m_secObjImpl.Owner = value;
            }
        }


        /// <summary>
        /// Method for implical conversion of IATSecuredObject by ATSecuredObjectImpl
        /// </summary>
        /// <param name="a_other"></param>
        /// <returns></returns>
        protected int CompareWith(ATDirectoryClassSecured a_other)
        {
            // Null sorts as -1, and the same reference gives 0 even when m_secObjImpl is null;
            // otherwise the comparison is delegated.
            if (null == a_other)
            {
                return -1;
            }
            if (this == a_other)
            {
                return  0;
            }
            if (null == m_secObjImpl)
            {
                throw new System.FieldAccessException();
            }

            return m_secObjImpl.CompareWith(a_other.m_secObjImpl);
        }
        public void ClearACMap()
        {
            if (null == m_secObjImpl)
            {
                throw new System.FieldAccessException();
            }
            m_secObjImpl.ClearACMap();
        }
        public void RemoveRight(string aRight)
        {
            if (aRight == null)
                throw new ArgumentNullException("aRight");
            if (null == m_secObjImpl)
            {
                throw new System.FieldAccessException();
            }
            m_secObjImpl.RemoveRight(aRight);
        }

        public void AddACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            if (null == m_secObjImpl)
            {
                throw new System.FieldAccessException();
            }
            m_secObjImpl.AddACE(a_right, a_id, a_bAllowed);
        }

        public void InsertACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            if (null == m_secObjImpl)
            {
                throw new System.FieldAccessException();
            }
            m_secObjImpl.InsertACE(a_right, a_id, a_bAllowed);
        }

        #region IATSecuredObject Member

        // InitRoleHolder may overwrite the parameters, but only these local copies; the caller's
        // values stay unchanged. The runtime type of the object is passed to the check.
        public bool HasAccess( string aRight, ATGuid aRoleParentGuid, bool aIsInPrivateContainer ) 
        {
            if (null == m_secObjImpl)
            {
                return false;
            }
            InitRoleHolder(ref aRoleParentGuid, ref aIsInPrivateContainer); 
            Type eventType = this.GetType();
            return m_secObjImpl.HasAccess(aRight, eventType, aRoleParentGuid, aIsInPrivateContainer); 
        }

        #endregion

        #region IATSecuredObject Member

        public bool HasDefaultRelationship(string aRelationshipRight, ATGuid aRoleParentGuid)
        {
            if (null == m_secObjImpl)
            {
                return false;
            }
            Type eventType = this.GetType();
            return m_secObjImpl.HasDefaultRelationship(aRelationshipRight, eventType, aRoleParentGuid);
        }

        // A null token gives false before the implementation is checked.
        public bool HasDefaultRelationship(ATSecurityAccessToken aEnquirerAccessToken, string aRelationshipRight, ATGuid aRoleParentGuid)
        {
            if (aEnquirerAccessToken == null)
            {
                return false;
            }
            if (null == m_secObjImpl)
            {
                return false;
            }
            Type eventType = this.GetType();
            return m_secObjImpl.HasDefaultRelationship(aEnquirerAccessToken, aRelationshipRight, eventType, aRoleParentGuid);
        }


        // A missing implementation and a denied right throw the same ATSecurityException.
        public void HasAccessEx( string aRight, ATGuid aRoleParentGuid, bool aIsInPrivateContainer ) 
        {
            if (null == m_secObjImpl)
            {
                throw new ATSecurityException(ResX.Ids_ExceptionAccessDeniedObj(aRight, ""));
            }
            InitRoleHolder(ref aRoleParentGuid, ref aIsInPrivateContainer); 
            Type eventType = this.GetType();
            if  (!m_secObjImpl.HasAccess(aRight, eventType, aRoleParentGuid, aIsInPrivateContainer))
            {
                throw new ATSecurityException(ResX.Ids_ExceptionAccessDeniedObj(aRight, ""));
            }
        }


        #endregion

        /// <summary>
        /// moves object to a new container
        /// </summary>
        /// <param name="a_newParent"></param>
        public override void Move(ATGuid a_newParent)
        {
            // Runs after base.Move succeeds; if it throws, the caches are kept. Clearing both
            // means the next checks are recomputed for the new location.
            base.Move(a_newParent);
            if (null == m_secObjImpl)
            {
                throw new System.FieldAccessException();
            }
            m_userResourceContainerGuids = null;
            m_secObjImpl.ClearAccessCheckCache();
        }


        /// <summary>
        /// read object from directory
        /// </summary>
        /// <param name="a_guid"></param>
        public override void Read(ATGuid a_guid)
        {
            base.Read(a_guid);
            // The object may now belong to another owner, so the container cache is dropped.
            m_userResourceContainerGuids = null;
        }


	    public override void Modify( bool a_suppressModifiedInfo = false )
	    {
			base.Modify( a_suppressModifiedInfo );
			m_userResourceContainerGuids = null;
	    }



        // Builds a new ATSecuredObjectImpl with its copy constructor from the current one, or
        // returns null when there is none.
        public ATSecuredObjectImpl GetSecuredObjectImplDeepCopy()
        {
            if (null == m_secObjImpl)
            {
                return null;
            }
            ATSecuredObjectImpl copy = new ATSecuredObjectImpl(m_secObjImpl);
            return copy;
        }


        // Returns false by default, so InitRoleHolder leaves the access-check parameters as passed
        // unless a subclass overrides this.
        protected virtual bool EnableUserPrivateContainer()
        {
            return false;
        }   


        // Trace: when disabled, nothing changes. With no implementation, or an empty role parent
        // GUID, only the private flag is set to false. Otherwise the owner's containers are taken
        // from the cache or queried. If they are available, the role parent is replaced and the
        // flag is set. If the query returns false or throws, both parameters keep the caller's
        // values.
        private void InitRoleHolder( 
	        ref ATGuid a_roleParentGuid,
	        ref bool a_isInPrivateContainer)
        {
            if ( !EnableUserPrivateContainer() )
            {
                return;
            }

            if ( null == m_secObjImpl )
            {
	            a_isInPrivateContainer = false;
	            return;
            }

	        // Only multi container sub classes have a role holder
	        ATGuid roleParentGuid = this.GetRoleParentGuid();
            if ( roleParentGuid.IsEmptyGuid )
	        {
		        a_isInPrivateContainer = false;
		        return;
	        }

	        // get guid of user resource container from cache, if not present, then query device
            var container = m_userResourceContainerGuids;
	        try
	        {
                // The query runs only when nothing is cached. A false result caches nothing, so
                // the next check queries again; exceptions are swallowed.
                if (null == container && ATSecuredObjectImpl.UserManager.UserGetResourceContainer(m_secObjImpl.Owner, out var aResourceContainerGuid, out var aAccessContainerGuid))
		        {
                    container = Tuple.Create(aResourceContainerGuid, aAccessContainerGuid);
                    m_userResourceContainerGuids = container;
		        }
	        }
	        catch (Exception )
	        {
	        }

	        // in case of a valid object check container
	        if ( null != container )
	        {
		        a_roleParentGuid = roleParentGuid;
                // Item2 is the access container GUID; the object counts as private when its role
                // parent equals it.
                a_isInPrivateContainer = a_roleParentGuid == container.Item2;
	        }
        }


		// um View-Permissions zu überprüfen
		private Tuple<ATGuid, ATGuid> m_userResourceContainerGuids = null; 


        // The attribute makes the implementation a stored directory member; the container cache
        // has no such attribute and is not stored.
        [ATDirectoryClassMember(ATDirectoryClassSecured.PropertyNameCalberelAtlasSecuredObject)]
        private ATSecuredObjectImpl	m_secObjImpl;      
    }
}
