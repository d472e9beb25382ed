using System;
using System.Collections;
using System.Security;

namespace CALBEREL.Atlas.Role
{
	/// <summary>
	/// Datenstruktur für Container, enthält die Guids der beteiligten Objekte und andere
	/// objektbezogenen Informationen.
	/// </summary>
	[Serializable]
	public class ATRoleHolderCollectorSerial
	{ 
		#region private fields
		/// <summary>
		/// Keyed by role name, so at most one role holder per role in a container.
		/// </summary>
		private Hashtable m_rolholder;		
		private ATGuid		m_parentGuid;		
		private ATGuid		m_guid;
		/// <summary>
		/// Defaults to true; the owner flag defaults to false.
		/// </summary>
		private bool m_userInheritanceAllowed = true;
		private bool m_ownerRoleholderInheritanceAllowed;
		#endregion

		#region public methods
		/// <summary>
		/// Liefert eine Serielle Rolleninhaberdatenstruktur eines best. Rolleninhabers .
		/// Eine Rolle wird durch ihren Namen definiert 
		/// </summary>
		/// <param name="a_role"></param>
		/// <returns>ATRoleHolderSerial</returns>
		public ATRoleHolderSerial GetRoleHolder(ATRoleSerial a_role)
		{
			return(GetRoleHolder(a_role.Name));
		}		

		/// <summary>
		/// Liefert die Guid des Containers aus dem die Rolleninhaber kommen.
		/// </summary>
		public ATGuid ParentGuid
		{
			get{return m_parentGuid;	}
		}

		/// <summary>
		/// Liefert die Guid der Rolleninhaberdatenstruktur.
		/// </summary>
		public ATGuid Guid
		{
			get{return m_guid;}
		}

		/// <summary>
		/// Liegt eine Vererbung von Benutzern vor, dann true
		/// </summary>
		public bool OwnerRoleholderInheritanceAllowed
		{
			get{return m_ownerRoleholderInheritanceAllowed;}
			set{m_ownerRoleholderInheritanceAllowed = value;}
		}

		/// <summary>
		/// Lässt auch in Abhängigkeit der Verzeichnisvererbung die Vererbung an oder ausgeschaltet werden
		/// </summary>
		public bool UserInheritanceAllowed {
			get { return m_userInheritanceAllowed; }
			set { m_userInheritanceAllowed = value; }
		}

		/// <summary>
		/// Liefert die Rolleninhaber per Namen
		/// </summary>
		/// <param name="a_roleName">Rolle</param>
		/// <returns>null, falls nicht vorhanden</returns>
		public ATRoleHolderSerial GetRoleHolder(string a_roleName)
		{
			if(m_rolholder.Contains(a_roleName))
				return (ATRoleHolderSerial)m_rolholder[a_roleName];
			return null;
		}

		/// <summary>
		/// Gibt alle Rolleninhaber in einer ArrayList zurück.
		/// </summary>
		/// <returns>ArrayList mit ATRoleHolderSerial-Objekten</returns>
		public ArrayList GetAllRoleHolders()
		{
			ArrayList ar = new ArrayList();
			foreach(ATRoleHolderSerial rolHolSer in m_rolholder.Values)
			{
				ar.Add(rolHolSer);
			}
			return ar;
		}

		/// <summary>
		/// Aktualisiert die Tabelle der Rolleninhaber.
		/// </summary>
		/// <param name="a_roleHolder">Serielle Datenstruktur des Rolleninhabers.</param>
		public void UpdateRoleHolder(ATRoleHolderSerial a_roleHolder)
		{
			//check if roleholder already present,then replace
			if(m_rolholder.ContainsKey(a_roleHolder.Role.Name) 
				&& ((ATRoleHolderSerial)m_rolholder[a_roleHolder.Role.Name]).Guid==a_roleHolder.Guid )
			{
				// Remove then Add, since Hashtable.Add throws on an existing key.
				m_rolholder.Remove(a_roleHolder.Role.Name);
				a_roleHolder.State = ATRoleHolderSerial.enumState.Modified;
				m_rolholder.Add(a_roleHolder.Role.Name,a_roleHolder);
			}
		}

		/// <summary>
		///  Entferner den Rolleninhaber aus der festen Liste.
		/// </summary>
		/// <param name="a_roleHolder">Serielle Rolleninhaberdatenstruktur.</param>
		public void RemoveRoleHolder(ATRoleHolderSerial a_roleHolder)
		{
			// Deletion only marks the stored entry; it stays in the table so the change can be
			// carried on.
			if(m_rolholder.ContainsKey(a_roleHolder.Role.Name) 
				&& ((ATRoleHolderSerial)m_rolholder[a_roleHolder.Role.Name]).Guid==a_roleHolder.Guid)
			{
				((ATRoleHolderSerial)m_rolholder[a_roleHolder.Role.Name]).State = ATRoleHolderSerial.enumState.Deleted;
			}
		}

		/// <summary>
		/// Fügt eine neue Rolle der Tabelle der Rolleninhaber hinzu. Der Rolleninhaber wird nicht hinzugefügt,falls 
		/// er bereits in der Tabelle vorhanden ist.
		/// </summary>
		/// <remarks>Die übergebene Rolleninhaber Guid muss leer sein. <see cref="ATGuid.EmptyGuid"/></remarks>
		/// <param name="a_newRoleHolder">Serielle Rolleninhaberdatenstruktur.</param>
		/// <exception cref="ATException"></exception>
		public void AddRoleHolder(ATRoleHolderSerial a_newRoleHolder)
		{
			//check if new guid,then add
			if(a_newRoleHolder.Guid==ATGuid.EmptyGuid())
			{
				a_newRoleHolder.State = ATRoleHolderSerial.enumState.New;
				if(!m_rolholder.ContainsKey(a_newRoleHolder.Role.Name))
					m_rolholder.Add(a_newRoleHolder.Role.Name,a_newRoleHolder);
					}
			else throw new ATException(ResX.Ids_ExceptionRolholderWithEmptyGuidObj);
		}

		#endregion

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public ATRoleHolderCollectorSerial(ATGuid a_parentGuid,ATGuid a_guid,Hashtable a_roleholder)
		{
			// The table is kept by reference, not copied, so changes here reach the caller's
			// table.
			m_rolholder = a_roleholder;				
			m_guid = a_guid;
			m_parentGuid = a_parentGuid;			
        }
    }
}
