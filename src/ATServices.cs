using System;
using System.Collections.Specialized;
using System.Configuration;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Well-known identifiers of the Atlas platform and access to the server program's configuration.
	/// The guids follow the scheme "0000000n-0000-0000-c000-000000000046" of the well-known users
	/// and groups (XSAdmin is 1 and the group XSAnonym is 6, as the attribute examples show).
	/// </summary>
	public static partial class ATServices
	{
		/// <summary>
		/// The empty guid.
		/// </summary>
		public static readonly ATGuid EmptyGuid = ATGuid.Empty;

		/// <summary>
		/// The system user: the caller outside any user call; it always has access.
		/// </summary>
		public static readonly ATGuid UserXSSystemGuid = new ATGuid("00000002-0000-0000-c000-000000000046");

		/// <summary>
		/// The anonymous user.
		/// </summary>
		public static readonly ATGuid UserXSAnonymGuid = new ATGuid("00000003-0000-0000-c000-000000000046");

		/// <summary>
		/// Stands for the owner of an object in access lists and role holders.
		/// </summary>
		public static readonly ATGuid UserXSOwnerGuid = new ATGuid("00000004-0000-0000-c000-000000000046");

		/// <summary>
		/// The group of all users, anonymous ones included.
		/// </summary>
		public static readonly ATGuid GroupXSAllGuid = new ATGuid("00000005-0000-0000-c000-000000000046");

		/// <summary>
		/// The group of the anonymous users.
		/// </summary>
		public static readonly ATGuid GroupXSAnonymGuid = new ATGuid("00000006-0000-0000-c000-000000000046");

		/// <summary>
		/// The group of all authenticated users.
		/// </summary>
		public static readonly ATGuid GroupXSAuthenticateGuid = new ATGuid("00000007-0000-0000-c000-000000000046");

		/// <summary>
		/// Reads settings from the configuration file of the server's program
		/// (Atlas_${version}.exe.config).
		/// </summary>
		public static class Config
		{
			/// <summary>
			/// Returns the value a_key of the name/value section a_section, or a_default where the
			/// section or the key is missing. The section is read afresh on each call, so a change
			/// of the file takes effect at run time.
			/// </summary>
			public static string GetString(string a_section, string a_key, string a_default)
			{
				ConfigurationManager.RefreshSection(a_section);
				NameValueCollection l_section = ConfigurationManager.GetSection(a_section) as NameValueCollection;
				string l_value = l_section == null ? null : l_section[a_key];
				return l_value ?? a_default;
			}
		}
	}
}
