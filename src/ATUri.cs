using System;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// An address in URI form as Atlas uses it: XMPP addresses (xmpp:user@domain/resource), STUN
	/// and TURN server addresses (RFC 7064/7065: stun:host:port, turn:user:password@host:port?transport=udp)
	/// and the like. The address is split into scheme, user info, host, port and parameter.
	/// Construction never throws: an address that cannot be parsed gives an invalid ATUri, see
	/// <see cref="IsValid"/> and <see cref="IsUriValidAndNotEmpty(ATUri, bool, UriKind[])"/>.
	/// Two addresses are equal if their texts are equal (XMPP addresses ignoring case).
	/// </summary>
	[Serializable]
	public sealed class ATUri : IEquatable<ATUri>
	{
		/// <summary>
		/// Kinds of addresses.
		/// </summary>
		public enum UriKind
		{
			/// <summary>
			/// xmpp: address; a text without scheme is taken as one.
			/// </summary>
			Xmpp,
			/// <summary>
			/// xmpp: address of a user: user@domain without resource.
			/// </summary>
			AbsoluteXmppUser,
			/// <summary>
			/// stun: address
			/// </summary>
			Stun,
			/// <summary>
			/// stuns: address (STUN over TLS)
			/// </summary>
			Stuns,
			/// <summary>
			/// turn: address
			/// </summary>
			Turn,
			/// <summary>
			/// turns: address (TURN over TLS)
			/// </summary>
			Turns,
		}

		/// <summary>
		/// Scheme of the XMPP addresses.
		/// </summary>
		public const string UriSchemeXMPP = "xmpp";
		/// <summary>
		/// Scheme of the STUN server addresses.
		/// </summary>
		public const string UriSchemeStun = "stun";
		/// <summary>
		/// Scheme of the STUN over TLS server addresses.
		/// </summary>
		public const string UriSchemeStuns = "stuns";
		/// <summary>
		/// Scheme of the TURN server addresses.
		/// </summary>
		public const string UriSchemeTurn = "turn";
		/// <summary>
		/// Scheme of the TURN over TLS server addresses.
		/// </summary>
		public const string UriSchemeTurns = "turns";

		private readonly string m_scheme;
		private readonly string m_value;
		private readonly string m_userInfo;
		private readonly string m_host;
		private readonly int m_port;
		private readonly string m_resource;
		private readonly string m_parameter;
		private readonly bool m_valid;

		/// <summary>
		/// Address from a text with scheme.
		/// </summary>
		/// <param name="a_uri">Text of the address</param>
		public ATUri(string a_uri)
			: this(a_uri, null)
		{
		}

		/// <summary>
		/// Address of the kind a_kind; for the XMPP kinds the scheme may be left out.
		/// </summary>
		/// <param name="a_uri">Text of the address</param>
		/// <param name="a_kind">Kind of the address</param>
		public ATUri(string a_uri, UriKind a_kind)
			: this(a_uri, (UriKind?)a_kind)
		{
		}

		private ATUri(string a_uri, UriKind? a_kind)
		{
			string text = a_uri == null ? string.Empty : a_uri.Trim();
			m_scheme = string.Empty;
			m_value = text;
			m_userInfo = string.Empty;
			m_host = string.Empty;
			m_resource = string.Empty;
			m_parameter = string.Empty;

			// scheme
			int colon = text.IndexOf(':');
			int at = text.IndexOf('@');
			bool xmppKind = a_kind == UriKind.Xmpp || a_kind == UriKind.AbsoluteXmppUser;
			if (colon > 0 && IsScheme(text.Substring(0, colon)) && !(xmppKind && at >= 0 && at < colon))
			{
				m_scheme = text.Substring(0, colon).ToLowerInvariant();
				m_value = text.Substring(colon + 1);
			}
			else if (xmppKind)
			{
				m_scheme = UriSchemeXMPP;
			}
			else
			{
				return;
			}
			if (m_value.StartsWith("//"))
			{
				m_value = m_value.Substring(2);
			}

			// parameter: from the first '?' or ';' on
			string rest = m_value;
			int param = rest.IndexOfAny(new char[] { '?', ';' });
			if (param >= 0)
			{
				m_parameter = rest.Substring(param);
				rest = rest.Substring(0, param);
			}

			// XMPP resource
			if (m_scheme == UriSchemeXMPP)
			{
				int slash = rest.IndexOf('/');
				if (slash >= 0)
				{
					m_resource = rest.Substring(slash + 1);
					rest = rest.Substring(0, slash);
				}
			}

			// user info
			int userEnd = rest.LastIndexOf('@');
			if (userEnd >= 0)
			{
				m_userInfo = rest.Substring(0, userEnd);
				rest = rest.Substring(userEnd + 1);
			}

			// host and port
			string port = null;
			if (rest.StartsWith("["))
			{
				int close = rest.IndexOf(']');
				if (close < 0)
				{
					return;
				}
				m_host = rest.Substring(0, close + 1);
				if (close + 1 < rest.Length)
				{
					if (rest[close + 1] != ':')
					{
						return;
					}
					port = rest.Substring(close + 2);
				}
			}
			else
			{
				int portStart = rest.LastIndexOf(':');
				if (portStart >= 0 && m_scheme != UriSchemeXMPP)
				{
					port = rest.Substring(portStart + 1);
					rest = rest.Substring(0, portStart);
				}
				m_host = rest;
			}
			if (port != null && (!int.TryParse(port, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out m_port) || m_port > 65535))
			{
				m_port = 0;
				return;
			}
			if (m_value.IndexOfAny(new char[] { ' ', '\t', '\r', '\n', '<', '>', '"' }) >= 0 || m_host.IndexOfAny(new char[] { '@', '/', ':' }) >= 0 && !m_host.StartsWith("["))
			{
				return;
			}
			m_valid = true;
		}

		private static bool IsScheme(string a_scheme)
		{
			if (a_scheme.Length == 0 || !char.IsLetter(a_scheme[0]))
			{
				return false;
			}
			foreach (char c in a_scheme)
			{
				if (!(c < 128 && char.IsLetterOrDigit(c)) && c != '+' && c != '-' && c != '.')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Could the address be parsed?
		/// </summary>
		public bool IsValid
		{
			get { return m_valid; }
		}

		/// <summary>
		/// Is the address empty (no text after the scheme)?
		/// </summary>
		public bool IsEmpty
		{
			get { return m_value.Length == 0; }
		}

		/// <summary>
		/// The scheme in lower case, e.g. "turn"; "" if there is none.
		/// </summary>
		public string Scheme
		{
			get { return m_scheme; }
		}

		/// <summary>
		/// The address without its scheme, e.g. "user@domain" for "xmpp:user@domain".
		/// </summary>
		public string Value
		{
			get { return m_value; }
		}

		/// <summary>
		/// The whole address with its scheme, e.g. "xmpp:user@domain".
		/// </summary>
		public string Uri
		{
			get { return m_scheme.Length == 0 ? m_value : m_scheme + ":" + m_value; }
		}

		/// <summary>
		/// The part before '@' as written (still escaped): the user of an XMPP address,
		/// "user:password" of a TURN address; "" if there is none.
		/// </summary>
		public string UserInfo
		{
			get { return m_userInfo; }
		}

		/// <summary>
		/// The unescaped user name of the user info (before its first ':').
		/// </summary>
		public string UserName
		{
			get
			{
				int colon = m_userInfo.IndexOf(':');
				return System.Uri.UnescapeDataString(colon < 0 ? m_userInfo : m_userInfo.Substring(0, colon));
			}
		}

		/// <summary>
		/// The unescaped password of the user info (after its first ':'); "" if there is none.
		/// </summary>
		public string UserPwd
		{
			get
			{
				int colon = m_userInfo.IndexOf(':');
				return colon < 0 ? string.Empty : System.Uri.UnescapeDataString(m_userInfo.Substring(colon + 1));
			}
		}

		/// <summary>
		/// The host (the domain of an XMPP address).
		/// </summary>
		public string Host
		{
			get { return m_host; }
		}

		/// <summary>
		/// The port given in the address; the scheme's <see cref="DefaultPort"/> if none was given.
		/// </summary>
		public int Port
		{
			get { return m_port != 0 ? m_port : DefaultPort; }
		}

		/// <summary>
		/// The port of the scheme: 3478 for stun and turn, 5349 for stuns and turns, 5222 for xmpp;
		/// 0 for other schemes.
		/// </summary>
		public int DefaultPort
		{
			get
			{
				switch (m_scheme)
				{
					case UriSchemeStun:
					case UriSchemeTurn:
						return 3478;
					case UriSchemeStuns:
					case UriSchemeTurns:
						return 5349;
					case UriSchemeXMPP:
						return 5222;
					default:
						return 0;
				}
			}
		}

		/// <summary>
		/// The parameters with their leading '?' or ';', e.g. "?transport=udp"; "" if there are none.
		/// </summary>
		public string Parameter
		{
			get { return m_parameter; }
		}

		/// <summary>
		/// The unescaped value of the parameter a_name (parameters are separated by ';', '?' or
		/// '&amp;'); null if it is not given.
		/// </summary>
		/// <param name="a_name">Name of the parameter, case is ignored</param>
		public string GetParameter(string a_name)
		{
			foreach (string parameter in m_parameter.Split(new char[] { '?', ';', '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int equal = parameter.IndexOf('=');
				string name = equal < 0 ? parameter : parameter.Substring(0, equal);
				if (string.Equals(name, a_name, StringComparison.OrdinalIgnoreCase))
				{
					return equal < 0 ? string.Empty : System.Uri.UnescapeDataString(parameter.Substring(equal + 1));
				}
			}
			return null;
		}

		/// <summary>
		/// Is the address of the kind a_kind?
		/// </summary>
		public bool IsKind(UriKind a_kind)
		{
			switch (a_kind)
			{
				case UriKind.Xmpp:
					return m_scheme == UriSchemeXMPP;
				case UriKind.AbsoluteXmppUser:
					return m_scheme == UriSchemeXMPP && m_userInfo.Length > 0 && m_host.Length > 0 && m_resource.Length == 0 && m_parameter.Length == 0;
				case UriKind.Stun:
					return m_scheme == UriSchemeStun;
				case UriKind.Stuns:
					return m_scheme == UriSchemeStuns;
				case UriKind.Turn:
					return m_scheme == UriSchemeTurn;
				case UriKind.Turns:
					return m_scheme == UriSchemeTurns;
				default:
					return false;
			}
		}

		/// <summary>
		/// Parses a_uri (with scheme).
		/// </summary>
		/// <returns>True if a_uri is a valid, not empty address.</returns>
		public static bool TryParse(string a_uri, out ATUri a_result)
		{
			a_result = new ATUri(a_uri);
			if (a_result.IsValid && !a_result.IsEmpty)
			{
				return true;
			}
			a_result = null;
			return false;
		}

		/// <summary>
		/// Parses a_uri as an address of the kind a_kind (XMPP addresses may leave out the scheme).
		/// </summary>
		/// <returns>True if a_uri is a valid, not empty address of that kind.</returns>
		public static bool TryParse(string a_uri, UriKind a_kind, out ATUri a_result)
		{
			a_result = new ATUri(a_uri, a_kind);
			if (a_result.IsValid && !a_result.IsEmpty && a_result.IsKind(a_kind))
			{
				return true;
			}
			a_result = null;
			return false;
		}

		/// <summary>
		/// Is a_uri a valid, not empty address of one of the kinds a_kinds (of any kind if none
		/// is given)?
		/// </summary>
		/// <param name="a_uri">Address or null</param>
		/// <param name="a_bWithHost">True if the address must name a host (an XMPP address its domain)</param>
		/// <param name="a_kinds">Accepted kinds</param>
		public static bool IsUriValidAndNotEmpty(ATUri a_uri, bool a_bWithHost, params UriKind[] a_kinds)
		{
			if (a_uri == null || !a_uri.IsValid || a_uri.IsEmpty)
			{
				return false;
			}
			if (a_bWithHost && a_uri.Host.Length == 0)
			{
				return false;
			}
			if (a_kinds == null || a_kinds.Length == 0)
			{
				return true;
			}
			foreach (UriKind kind in a_kinds)
			{
				if (a_uri.IsKind(kind))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Is a_uri a valid, not empty address of the kind a_kind?
		/// </summary>
		/// <param name="a_uri">Address or null</param>
		/// <param name="a_kind">Accepted kind</param>
		/// <param name="a_bWithHost">True if the address must name a host (an XMPP address its domain)</param>
		public static bool IsUriValidAndNotEmpty(ATUri a_uri, UriKind a_kind, bool a_bWithHost)
		{
			return IsUriValidAndNotEmpty(a_uri, a_bWithHost, new UriKind[] { a_kind });
		}

		/// <summary>
		/// The whole address, see <see cref="Uri"/>.
		/// </summary>
		public override string ToString()
		{
			return Uri;
		}

		/// <summary>
		/// True for an address of the same text (XMPP addresses ignoring case).
		/// </summary>
		public bool Equals(ATUri a_other)
		{
			if ((object)a_other == null)
			{
				return false;
			}
			return string.Equals(Uri, a_other.Uri, m_scheme == UriSchemeXMPP ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>
		/// See <see cref="Equals(ATUri)"/>.
		/// </summary>
		public override bool Equals(object a_obj)
		{
			return Equals(a_obj as ATUri);
		}

		/// <summary>
		/// The hash of the text, matching <see cref="Equals(ATUri)"/>.
		/// </summary>
		public override int GetHashCode()
		{
			return (m_scheme == UriSchemeXMPP ? Uri.ToLowerInvariant() : Uri).GetHashCode();
		}
	}
}
