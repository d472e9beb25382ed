using System;
using System.Collections.Generic;
using System.Text;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// The constant XMPP address of a user and the user key it is built from. The constant
	/// address does not change with the account name or the XMPP domain:
	/// "key.guid@userconst.local" with the user key, the user guid (32 hex digits) and, for a
	/// temporary user, the part "t" before the '@', e.g.
	/// "jdoe.john.doe.0f8fad5bd9cb469fa16570867728950e@userconst.local".
	/// </summary>
	public static class ATUserCltServices
	{
		/// <summary>
		/// Domain of the constant addresses.
		/// </summary>
		public const string UserConstXmppDomain = "userconst.local";

		/// <summary>
		/// Part that marks the constant address of a temporary user.
		/// </summary>
		public const string TemporaryUserPart = "t";

		/// <summary>
		/// The user key of a user: its three names (e.g. account, first and last name) in lower
		/// case, joined by '.'; characters an XMPP user part cannot hold, and '.', become '_'.
		/// </summary>
		/// <param name="a_userGuid">Guid of the user; an empty one gives null</param>
		/// <param name="a_names">The three names, each may be null or empty</param>
		public static string ToXPhoneUserKey(ATGuid a_userGuid, (string, string, string) a_names)
		{
			if (a_userGuid == null || a_userGuid.IsEmptyGuid)
			{
				return null;
			}
			return ToKeyPart(a_names.Item1) + "." + ToKeyPart(a_names.Item2) + "." + ToKeyPart(a_names.Item3);
		}

		/// <summary>
		/// The constant address of a user as text.
		/// </summary>
		public static string ToXPhoneUserConstXmpp(ATGuid a_userGuid, bool a_temporary, string a_userKey)
		{
			return ToXPhoneUserConstXmppUri(a_userGuid, a_temporary, a_userKey).Value;
		}

		/// <summary>
		/// The constant address of a user.
		/// </summary>
		/// <param name="a_userGuid">Guid of the user</param>
		/// <param name="a_temporary">True for a temporary user</param>
		/// <param name="a_userKey">User key (see ToXPhoneUserKey), may be empty</param>
		public static ATUri ToXPhoneUserConstXmppUri(ATGuid a_userGuid, bool a_temporary, string a_userKey)
		{
			if (a_userGuid == null || a_userGuid.IsEmptyGuid)
			{
				throw new ArgumentNullException("a_userGuid");
			}
			StringBuilder userPart = new StringBuilder();
			if (!string.IsNullOrEmpty(a_userKey))
			{
				userPart.Append(a_userKey).Append('.');
			}
			userPart.Append(((Guid)a_userGuid).ToString("N"));
			if (a_temporary)
			{
				userPart.Append('.').Append(TemporaryUserPart);
			}
			return new ATUri(userPart.ToString() + "@" + UserConstXmppDomain, ATUri.UriKind.Xmpp);
		}

		/// <summary>
		/// The user guid and the temporary flag of a constant address; null for any other
		/// address.
		/// </summary>
		public static (ATGuid, bool)? TryParseXPhoneUserConstXmpp(string a_xmpp)
		{
			ATUri uri;
			if (!ATUri.TryParse(a_xmpp, ATUri.UriKind.AbsoluteXmppUser, out uri))
			{
				return null;
			}
			return TryParseXPhoneUserConstXmpp(uri);
		}

		/// <summary>
		/// The user guid and the temporary flag of a constant address; null for any other
		/// address.
		/// </summary>
		public static (ATGuid, bool)? TryParseXPhoneUserConstXmpp(ATUri a_xmpp)
		{
			if (a_xmpp == null || !string.Equals(a_xmpp.Host, UserConstXmppDomain, StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			string[] parts = a_xmpp.UserInfo.Split('.');
			bool temporary = parts.Length > 1 && parts[parts.Length - 1] == TemporaryUserPart;
			string guidPart = parts[parts.Length - (temporary ? 2 : 1)];
			Guid guid;
			if (guidPart.Length != 32 || !Guid.TryParseExact(guidPart, "N", out guid) || guid == Guid.Empty)
			{
				return null;
			}
			return (new ATGuid(guid), temporary);
		}

		/// <summary>
		/// True for a constant address.
		/// </summary>
		public static bool IsXPhoneUserConstXmpp(string a_xmpp)
		{
			return TryParseXPhoneUserConstXmpp(a_xmpp) != null;
		}

		/// <summary>
		/// True for the constant address of a temporary user.
		/// </summary>
		public static bool IsTemporaryUserXmpp(string a_xmpp)
		{
			(ATGuid, bool)? values = TryParseXPhoneUserConstXmpp(a_xmpp);
			return values != null && values.Value.Item2;
		}

		/// <summary>
		/// One name of the user key.
		/// </summary>
		private static string ToKeyPart(string a_name)
		{
			if (string.IsNullOrEmpty(a_name))
			{
				return string.Empty;
			}
			StringBuilder part = new StringBuilder(a_name.Length);
			foreach (char c in a_name.Trim().ToLowerInvariant())
			{
				part.Append(char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_');
			}
			return part.ToString();
		}
	}
}
