/*
 * Identity that carries a user's guid, full name and locale, with the guid text as the
 * GenericIdentity name. Two shared instances stand for the system user and the anonymous user.
 */
using System;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.Security
{
	/// <summary>
	/// This in the client identity that the client containers will see
	/// when they call the right evaluation engin
	/// </summary>
	[Serializable]
	public class ATClientIdentity : System.Security.Principal.GenericIdentity
	{
		internal static readonly ATClientIdentity SystemClientIdentity = new ATClientIdentity(ATServices.UserXSSystemGuid, "<system>", "");
		internal static readonly ATClientIdentity AnonymousClientIdentity = new ATClientIdentity(ATServices.UserXSAnonymGuid, "<anonymous>", "");

		private CALBEREL.Atlas.ATGuid m_userGuid;
		private string m_fullname;
		private string m_locale;

		public ATClientIdentity( CALBEREL.Atlas.ATGuid a_userGuid, string a_fullname, string a_locale ) : base(a_userGuid.ToString()) 
		{ 
			m_userGuid = a_userGuid; 
			// For the system and anonymous guids the passed name and locale are ignored and fixed
			// values are stored, so every identity with one of those guids looks the same.
			if (a_userGuid==ATServices.UserXSSystemGuid)
			{
				m_fullname = "<system>";
				m_locale = "";
			}
			else if ( a_userGuid==ATServices.UserXSAnonymGuid )
			{
				m_fullname = "<anonymous>";
				m_locale = "";
			}
			else
			{
				m_fullname = a_fullname;
				m_locale = a_locale;
			}
		}

		public CALBEREL.Atlas.ATGuid UserGuid
		{
			get { return m_userGuid; }
		}

		public string Locale
		{
			get { return m_locale; }
		}

		public string Fullname
		{
			get { return m_fullname; }
		}
	}
}
