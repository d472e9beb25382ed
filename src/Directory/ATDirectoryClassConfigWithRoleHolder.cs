/*
 * Extends the directory config class so that insert, delete, move and rename also notify a
 * role-holder events service obtained from the loader. Insert runs the base insert, then
 * WriteSecurityData sends the new ObjectGuid to the service and applies the modify timestamp and
 * count it returns. If that fails, the object is deleted again and the error is rethrown wrapped.
 * All static notifiers share one cached service reference behind IfEvents, guarded by a lock on
 * the class type. A RemotingException clears that cache and the call is tried once more, two
 * attempts in all. Only DoInsert lets failures escape; the delete, move and rename notifiers
 * swallow them, so the directory change already made by the base call stands.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Xml.Serialization;

using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Settings;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Directory;

namespace CALBEREL.Atlas.Directory
{
    /// <summary>
    /// Directory class for storage of ATSettable objects
    /// </summary>
    [Serializable]
    public abstract class ATDirectoryClassConfigWithRoleHolder : ATDirectoryClassConfig
    {
        /// <summary>
        /// Passed as the user inheritance flag to the service on every Insert of this instance; a
        /// subclass must set it before calling Insert for a change to take effect. The next field
        /// is the owner/role-holder counterpart.
        /// </summary>
        protected bool  m_userInheritanceAllowedOnInsert = true;
        protected bool  m_ownerRoleholderInheritanceAllowedOnInsert = true;
        /// <summary>
        /// One static cache for the whole process, shared by every subclass; it is only read and
        /// cleared through IfEvents.
        /// </summary>
        static private IATDirectoryRoleHolderEvents m_ifEvents = null;

        /// <summary>
        /// constructor
        /// </summary>
        public ATDirectoryClassConfigWithRoleHolder() : base()
        {
        }

        /// <summary>
        /// No explicit base call, so the parameterless base constructor runs first; a null
        /// description throws ArgumentNullException without a parameter name.
        /// </summary>
        public ATDirectoryClassConfigWithRoleHolder (string a_description)
        {
            if (a_description == null)
            {
                throw new System.ArgumentNullException();
            }
            this.m_description = a_description;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="a_objectGuid"></param>
        protected  ATDirectoryClassConfigWithRoleHolder(ATGuid a_objectGuid) : base(a_objectGuid)
        {
        }
        
        protected  ATDirectoryClassConfigWithRoleHolder(ATGuid a_owner, ATACMap a_acm) : base(a_owner,a_acm)
        {
        }
        
        public override void Insert(string a_rdn, ATGuid a_parentGuid)
        {
            // object has to be inserted before use, a_rdn is part of that
            base.Insert(a_rdn, a_parentGuid);

            // Runs after the base insert because DoInsert needs the ObjectGuid that insert
            // established; any failure here removes the object again.
            WriteSecurityData(a_parentGuid);
        }


        /// <summary>
        /// Same two-step sequence as the other Insert overload, taking the RDN as a separate
        /// attribute and value.
        /// </summary>
        public override void Insert(string a_rdnAttribute, string a_rdnValue, ATGuid a_parentGuid)
        {
            base.Insert(a_rdnAttribute, a_rdnValue, a_parentGuid);

            WriteSecurityData(a_parentGuid);
        }

        /// <summary>
        /// Notifies the service of the new object and stores the timestamp and count it returns. On
        /// failure it logs, tries to delete the object, and throws ATDirectoryDBAccessException
        /// carrying the GUID, with the original exception as inner.
        /// </summary>
        private void WriteSecurityData(ATGuid a_parentGuid)
        {
            try
            {
                // Sentinels the service overwrites through ref; if it leaves them untouched,
                // SetModifyTimeStamp receives MinValue and -1.
                System.DateTime modifyTS = System.DateTime.MinValue;
                int modifyCount = -1;
                
                // calls of 'DoInsert' and SetModifyTimeStamp are required to keep counts in different database parts consistent
                DoInsert(ObjectGuid, m_userInheritanceAllowedOnInsert, m_ownerRoleholderInheritanceAllowedOnInsert, ref modifyTS, ref modifyCount);
                SetModifyTimeStamp(modifyTS, modifyCount);
           }
            catch ( System.Exception exc )
            {
	            // Environment.StackTrace is the stack at this logging call, not the stack of the
	            // caught exception.
	            DataLogServices.LOG_ERROR( "ATDirectoryClassConfigWithRoleHolder.Insert", 
	                "ids_logDirectoryErrorInsert", 
	                a_parentGuid.ToString(),
	                RDN,
	                exc.Message + " Stack: " + Environment.StackTrace
                    );

	            // delete object if insertion failed
	            try
	            {
		            // Compensating delete; its own failure is only logged, so the first error is
		            // still the one thrown.
		            ATDirectoryServices.Instance.DeleteObject ( ObjectGuid );
	            }
	            catch (System.Exception exc1)
	            {
	                DataLogServices.LOG_ERROR( "ATDirectoryClassConfigWithRoleHolder.Insert",
                        "ids_logDirectoryErrorObject", 
                        RDN, 
                        "Cannot delete object. " + exc1.Message
                        ); 
	            }
	            // Wraps the first error, keeping it as the inner exception.
	            throw new ATDirectoryDBAccessException (ObjectGuid.ToString (), exc);
            }
        }


        /// <summary>
        /// deletes the object whose GUID was set by Insert, Read, Search, ...
        /// </summary>
        public override void Delete ()
        {
            // The directory delete happens first, and a failed notification is swallowed by
            // DoDelete, so the delete is not undone.
            base.Delete();
            DoDelete(ObjectGuid);
	    
        }


        /// <summary>
	    /// moves object to a new container
	    /// </summary>
	    /// <param name="a_newParent"></param>
	    public override void Move(ATGuid a_newParent)
	    {
	        base.Move(a_newParent);
		    // Sends ParentObjectGuid as it reads after base.Move, not a_newParent directly;
		    // notification failures are swallowed.
		    DoMove(ObjectGuid, ParentObjectGuid);
	    }


        /// <summary>
	    /// renames object
	    /// </summary>
	    /// <param name="a_newRDN"></param>
	    public override void Rename(string a_newRDN)
	    {
	        base.Rename(a_newRDN);
	        DoRename(ObjectGuid, a_newRDN);
	    }


        /// <summary>
        /// renames object
        /// </summary>
        /// <param name="a_newRDN"></param>
        public override void RenameRdnValue(string a_newRDN)
        {
            base.RenameRdnValue(a_newRDN);
            // Sends the same rename notification as Rename.
            DoRename(ObjectGuid, a_newRDN);
        }


        /// <summary>
        /// Retry trace: tryCount starts at 2. A first RemotingException clears the cache, tryCount
        /// becomes 1, and the loop tries again with a fresh lookup. A second one drops it to 0 and
        /// the loop ends. Success or any other exception, including a NullReferenceException when
        /// no service is found, ends the loop after one call.
        /// </summary>
        private static void DoRename(ATGuid a_objectGuid, string a_newRDN)
        {
            int tryCount = 2;

            while (true)
            {
	            try
	            {
	                IfEvents.DoRename (a_objectGuid, a_newRDN);
	            }
	            catch (RemotingException )
	            {
		            IfEvents = null;
		            if (--tryCount == 0) break;
		            continue;
	            }
                catch (Exception )
                {
                    break;
                }
                break;
            }
        }


        private static void DoDelete (ATGuid a_guid)
        {
            int tryCount = 2;

            while (true)
            {
	            try
	            {
	                IfEvents.DoDelete (a_guid);
	            }
	            catch (RemotingException )
	            {
		            IfEvents = null;
		            if (--tryCount == 0) break;
		            continue;
	            }
                catch (Exception )
                {
                    break;
                }
                break;
            }
        }


        /// <summary>
        /// Same retry loop as the other notifiers, but failures propagate to WriteSecurityData,
        /// which relies on them to roll back the insert; the timestamp and count are filled through
        /// ref.
        /// </summary>
        private static void DoInsert (ATGuid a_guid, bool a_userInheritanceAllowed, bool a_ownerRoleholderInheritanceAllowed, ref System.DateTime a_modifyTS, ref int a_modifyCount)
        {
            int tryCount = 2;

            while (true)
            {
	            try
	            {
	                IfEvents.DoInsert (a_guid, a_userInheritanceAllowed, a_ownerRoleholderInheritanceAllowed, ref a_modifyTS, ref a_modifyCount);
	            }
	            catch (RemotingException )
	            {
		            IfEvents = null;
		            // A bare throw rethrows the second RemotingException with its stack intact.
		            if (--tryCount == 0) throw;
		            continue;
	            }
                catch (Exception )
                {
                    throw;
                }
                break;
            }
        }


        private static void DoMove(ATGuid a_objectGuid, ATGuid a_newParentGuid)
        {
	        int tryCount = 2;

            while (true)
            {
	            try
	            {
	                IfEvents.DoMove (a_objectGuid, a_newParentGuid);
	            }
	            catch (RemotingException )
	            {
		            IfEvents = null;
		            if (--tryCount == 0) break;
		            continue;
	            }
                catch (Exception )
                {
                    break;
                }
                break;
            }
        }


        /// <summary>
        /// The getter looks up the service lazily through the loader. The as-cast gives null when
        /// the object does not implement the interface, and a null result is not cached, so the
        /// next access looks it up again. The setter ignores the assigned value and only clears the
        /// cache, so assigning null is how callers force a fresh lookup.
        /// </summary>
        private static IATDirectoryRoleHolderEvents IfEvents
        {
            get 
            {
	            lock( typeof( ATDirectoryClassConfigWithRoleHolder ) )
	            {
		            if ( m_ifEvents != null) 
		            {
		                return m_ifEvents;
		            }
		            // konfiguriertes Service aus Loader lesen und den Cache aktualisieren  
		            m_ifEvents = ATLoaderServices.GetObject( ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameRoleManager ) as IATDirectoryRoleHolderEvents;
		            return m_ifEvents;
	            }
            }

	        set
	        {
	            lock( typeof( ATDirectoryClassConfigWithRoleHolder ) )
	            {
		            m_ifEvents = null;
	            }
	        }
        }
    }
}
