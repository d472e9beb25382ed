using System;
using System.Collections.Generic;
using System.Security;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Role
{
	/// <summary>
	/// Unter diesem Namen muss der Atlas RoleManager im Atlas-Loader registriert sein.
	/// </summary>
	/// <remarks>Die Methoden in dieser Klasse dürfen nur in den Methoden aufgerufen werden, die
	/// bereits in den andere Atlas-Libraries gesperrt sind. Sonst wird es zu Deadlocks kommen.</remarks>
	public class ATRoleHolderLookup
	{
		#region fields
		/// <summary>
		/// Cached service proxy; reset to null after any failed call so the next attempt fetches a
		/// new one.
		/// </summary>
		IATSecRoleHolder m_roleMan;
		IATSecRoleHolderEvents m_ifEvents;
		#endregion

		//constructor
		public ATRoleHolderLookup(IATSecRoleHolderEvents a_ifEvents)
		{
			if(a_ifEvents == null){
				throw new ArgumentNullException();
			}
			m_ifEvents = a_ifEvents;
		}

		#region public methods
		/// <summary>
		/// Liefert die Hirarchie eines Containers als Guids
		/// </summary>
		/// <remarks>Falls die Methode 2 mal hintereinander einen Fehler produziert,dann wird diese Methode null liefern
		/// und der eigentlich Fehler wird geschluckt.</remarks>
		public ATGuidCollection GetContainerHierarchy(ATGuid a_parentGuid)
		{
			// Two attempts in total; after the second failure null is returned and the exception
			// is lost.
			Int32 i = 2;

			while(true) 
			{
				// May be null when the loader has no role manager; the call then throws a null
				// reference, which is caught and counts as a failed attempt.
				IATSecRoleHolder roleman = GetRemotingAccess();

				try 
				{
					return roleman.GetContainerHierarchy(a_parentGuid);
				} 
				catch(Exception) 
				{
					// Reset under the same lock used in GetRemotingAccess so a concurrent fetch is
					// not torn.
					lock(this) 
					{
						m_roleMan = null; //take new
					}
					if(--i == 0)
						break;
					continue;
				}
			}
			return null;
		}
	
		/// <summary>
		/// liefert die XMPP (SipUri) Addressen der gefundenen gültigen Rolleninhaber eines Containers als HashSet
		/// </summary>
		/// <param name="a_parentGuid">ParentGuid</param>
		/// <param name="a_right">rightname</param>
		public HashSet<string> GetRoleHolderSipXmppAddresses(ATGuid a_parentGuid, string a_right, bool a_firstCall, ref bool a_bUserInheritanceAllowed, ref bool a_bOwnerRoleholderInheritanceAllowed)
		{
			Int32 i=2;
			while(true) {
				IATSecRoleHolder roleman = GetRemotingAccess();
				try {
					return roleman.GetRoleHolderSipXmppAddresses(a_parentGuid, a_right, a_firstCall, ref a_bUserInheritanceAllowed, ref a_bOwnerRoleholderInheritanceAllowed);
				} catch(Exception) {
					lock(this) {
						m_roleMan = null; //nimm neuen
					}
					if(--i == 0)
						break;
					continue;
				}
			}
			return null;
		}

		/// <summary>
		/// liefert die gefundenen gültigen Rolleninhaber-GUIDs eines Containers als <see cref="ATSearchListGuid"/>
		/// </summary>
		/// <param name="a_parentGuid">ParentGuid</param>
		/// <param name="a_right">rightname</param>
		/// <param name="a_firstCall"></param>
		/// <param name="a_bUserInheritanceAllowed"></param>
		/// <param name="a_bOwnerRoleholderInheritanceAllowed"></param>
		/// <returns>ATSearchListGuid</returns>
		public ATSearchListGuid GetRoleHolderGuids(ATGuid a_parentGuid, string a_right, bool a_firstCall, ref bool a_bUserInheritanceAllowed, ref bool a_bOwnerRoleholderInheritanceAllowed)
		{
			Int32 i=2;
			while(true) {
				IATSecRoleHolder roleman = GetRemotingAccess();
				try {
					return roleman.GetRoleHolderGuids(a_parentGuid, a_right, a_firstCall, ref a_bUserInheritanceAllowed, ref a_bOwnerRoleholderInheritanceAllowed);
				} catch(Exception) {
					lock(this) {
						m_roleMan = null; //nimm neuen
					}
					if(--i == 0)
						break;
					continue;
				}
			}
			return null;
		}
		#endregion 


		#region private methods
		/// <summary>
		/// liefert die normale oder zentrale Instanz
		/// </summary>
		/// <remarks>Die Methode muss als lock ausgeführt werden!!!</remarks>
		private IATSecRoleHolder GetRemotingAccess()
		{
			IATSecRoleHolder rm = null;
			lock(this) 
			{
				if(m_roleMan == null) 
				{
					try 
					{
						// Fetched at most once until a failure resets the cache; the event is
						// subscribed for each new proxy.
						m_roleMan = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas,ATLoaderServices.ObjectNameRoleManager) as IATSecRoleHolder;
						if(m_roleMan == null) 
						{
							// A missing or wrongly typed object leaves the cache null so the next
							// call tries again.
							return null;
						}

						m_roleMan.EventOnEmptyCache+=new ATDelegateOnEmptyCache(OnEventEmptyCache);

					} 
					catch(Exception) 
					{
						m_roleMan = null;
						return null;
					}
				}
				rm = m_roleMan;
			}
			return rm;
		}

		/// <summary>
		/// Stammdaten Änderung.
		/// </summary>
		public void OnEventEmptyCache(DateTime a_dt,bool a_bImmediately,ATOnEmptyUserCacheParams aParams)
		{
			if(m_ifEvents!=null)
			{
				m_ifEvents.OnEmptyCache(a_dt,a_bImmediately,aParams);
			}
		}
		#endregion
	}
}
