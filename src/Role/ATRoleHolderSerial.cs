using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security;

namespace CALBEREL.Atlas.Role
{
	/// <summary>
	/// Datenstruktur für einen Rolleninhaber,enthält die Guids der beteiligten Objekte und andere
	/// objektbezogenen Informationen.
	/// </summary>
	[Serializable]
	public class ATRoleHolderSerial
	{ 
		#region private fields
		private ATRoleSerial m_role;
		private string m_displNameStr;
		private string m_descriptionStr;
		private string m_name;
		private ATGuid m_guid;
		private ATSearchListGuid m_holderGuids;
		/// <summary>
		/// Set only by the seven-argument constructor; null otherwise.
		/// </summary>
		private HashSet<string> m_sipXmppAddressList;
		private enumState m_state;
		#endregion

		#region public fields
		/// <summary>
		/// Guid der Rolle.
		/// </summary>
		public ATRoleSerial Role
		{
			get{return m_role;}
			set{m_role = value;}
		}

		/// <summary>
		/// Flag,das anzeigt ob etwas per Ref geändert worden ist.
		/// </summary>
		public enumState State
		{
			get{return m_state;}
			set{m_state=value;}
		}

		/// <summary>
		/// Liefert den nicht lokalisierten Namen des Rolleninhabers.
		/// </summary>
		public string Name
		{
			get { return m_name; }
		}

		/// <summary>
		/// Liefert den anzuzeigenden Namen des Rolleninhabers in Laufzeitsprache.
		/// </summary>
		public string DisplNameStr
		{
			get{return m_displNameStr;}
		}

		/// <summary>
		/// liefert den anzuzeigenden Namen des Rolleninhabers.
		/// </summary>
		public string DescriptionStr
		{
			get{return m_descriptionStr;}
		}
	
		/// <summary>
		/// liefert die Guid.
		/// </summary>
		public ATGuid Guid
		{
			get{return m_guid;}
		}

		/// <summary>
		/// liefert die Collection der Rolleninhaber-Guids.
		/// </summary>
		public ATSearchListGuid RoleHolderGuids
		{
			get{return m_holderGuids;}
		}
		#endregion


		#region public fields
		/// <summary>
		/// liefert die XMPP Addressen der Rollenberechtigten
		/// </summary>
		/// <returns>Hashset<string></returns>
		public HashSet<string> SipXmppAddressList {
			get {
				return m_sipXmppAddressList;
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Fügt der Collection der Rolleninhaber-Guids einen neuen Wert hinzu.
		/// </summary>
		public void Add(ATGuid a_roleHolder)
		{
			if(!Contains(a_roleHolder))
				m_holderGuids.Add(a_roleHolder);
		}

		/// <summary>
		/// Entfernt einen Wert aus der Collection der Rolleninhaber-Guids.
		/// </summary>
		public void Remove(ATGuid a_roleHolder)
		{
			if(Contains(a_roleHolder))
				m_holderGuids.Remove(a_roleHolder);
		}

		/// <summary>
		/// gibt an,ob der Wert in der Collection der Rolleninhaber-Guids enthalten ist.
		/// </summary>
		public bool Contains(ATGuid a_holderGuid)
		{
			return m_holderGuids.Contains(a_holderGuid);
		}
		#region constructor
		/// <summary>
		/// Empty guid and state New mark a holder not yet stored; AddRoleHolder requires exactly
		/// this guid.
		/// </summary>
		public ATRoleHolderSerial(ATRoleSerial a_role, string a_name,string a_displNameStr, string a_descriptionStr, ATSearchListGuid a_roleHolderGuids):
			this(ATGuid.EmptyGuid(),a_role,a_name,a_displNameStr,a_descriptionStr,a_roleHolderGuids)
		{
			// Overrides the NotModified set by the chained constructor, which runs first.
			m_state = enumState.New;
		}

		public ATRoleHolderSerial(ATRoleSerial a_role, string a_name,string a_displNameStr,string a_descriptionStr):
			this(ATGuid.EmptyGuid(),a_role,a_name,a_displNameStr,a_descriptionStr,new ATSearchListGuid())
		{
			m_state = enumState.New;
		}

		/// <summary>
		/// For holders loaded from storage, so the state starts as NotModified.
		/// </summary>
		public ATRoleHolderSerial(ATGuid a_guid, ATRoleSerial a_role, string a_name, string a_displNameStr, string a_descriptionStr, ATSearchListGuid a_roleHolderGuids)
		{
			m_guid = a_guid;
			m_name = a_name;
			m_descriptionStr = a_descriptionStr;
			m_displNameStr = a_displNameStr;
			m_role = a_role;
			m_holderGuids = a_roleHolderGuids;
			m_state = enumState.NotModified;
		}
		public ATRoleHolderSerial(ATGuid a_guid, ATRoleSerial a_role, string a_name, string a_displNameStr,
			string a_descriptionStr, ATSearchListGuid a_roleHolderGuids, HashSet<string> a_sipXmppAddressList)
		{
			m_guid = a_guid;
			m_name = a_name;
			m_descriptionStr = a_descriptionStr;
			m_displNameStr = a_displNameStr;
			m_role = a_role;
			m_holderGuids = a_roleHolderGuids;
			m_state = enumState.NotModified;
			m_sipXmppAddressList = a_sipXmppAddressList;
		}
		#endregion
		#endregion
		#region internal enums
		/// <summary>
		/// NotModified must stay 0, the default of an unset field.
		/// </summary>
		public enum enumState
		{
			NotModified=0,
			New,
			Modified,
			Deleted
		}
		#endregion
	}
}
