using System;
using System.Security.Principal;

namespace CALBEREL.Atlas.Runtime.InteropServices
{
	/// <summary>
	/// Security identifier of an account, with the account's name.
	/// </summary>
	[Serializable]
	public class ATSID
	{
		private readonly SecurityIdentifier m_sid;

		private ATSID(SecurityIdentifier a_sid)
		{
			m_sid = a_sid;
		}

		/// <summary>
		/// Reads a SID in its string form (S-1-5-...) in any case; null when the text is no SID.
		/// </summary>
		public static ATSID Create(string a_sid)
		{
			try
			{
				return new ATSID(new SecurityIdentifier(a_sid.ToUpperInvariant()));
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		/// <summary>
		/// Name of the account (DOMAIN\user); the SID's string form when no account can be found
		/// for it.
		/// </summary>
		public string Name
		{
			get
			{
				try
				{
					return m_sid.Translate(typeof(NTAccount)).Value;
				}
				catch (Exception)
				{
					return m_sid.Value;
				}
			}
		}
	}
}
