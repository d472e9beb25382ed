using System;
using System.Xml;

using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Well-known identifiers of the Atlas platform and access to the server's configuration.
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
		/// Reads settings from the server's configuration file atlas.xml
		/// (<see cref="ATLoaderServices.ConfigFilePath"/>).
		/// </summary>
		public static class Config
		{
			/// <summary>
			/// Returns the attribute a_key of the element a_section below the configuration element,
			/// or a_default where the element or the attribute is missing. A missing or broken
			/// file throws.
			/// </summary>
			public static string GetString(string a_section, string a_key, string a_default)
			{
				XmlDocument l_document = new XmlDocument();
				l_document.XmlResolver = null;
				l_document.Load(ATLoaderServices.ConfigFilePath);
				XmlElement l_section = l_document.DocumentElement == null ? null : l_document.DocumentElement[a_section];
				if (l_section == null || !l_section.HasAttribute(a_key))
				{
					return a_default;
				}
				return l_section.GetAttribute(a_key);
			}
		}
	}
}
