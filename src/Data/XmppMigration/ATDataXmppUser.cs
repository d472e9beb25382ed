using System;
using System.Data.SqlClient;
using System.Text;

namespace CALBEREL.Atlas.Data.XmppMigration {
	/// <summary>
	/// Represents all user entries in atlas database table AT_USERINFO
	/// </summary>
	public sealed class ATDataXmppUser {
		/// <summary>
		/// Guid, account name and both addresses are required and throw ArgumentNullException when
		/// invalid. Key and names fall back to empty strings.
		/// </summary>
		public ATDataXmppUser(ATGuid a_guid, string a_accountName,
		string a_xmppAddressOld, string a_xmppAddressNew, string a_xmppAccount, string a_userKey, string a_firstName, string a_lastName) {

			if (a_guid.IsEmptyGuid) {
				throw new ArgumentNullException(nameof(a_guid));
			}

			if (string.IsNullOrWhiteSpace(a_accountName)) {
				throw new ArgumentNullException(nameof(a_accountName));
			}

			// The addresses are wrapped before validation so both checks use the Xmpp kind rules.
			XmppAddressOld = new ATUri(a_xmppAddressOld, ATUri.UriKind.Xmpp);
			XmppAddressNew = new ATUri(a_xmppAddressNew, ATUri.UriKind.Xmpp);

			if (!ATUri.IsUriValidAndNotEmpty(XmppAddressOld, ATUri.UriKind.Xmpp, true)) {
				throw new ArgumentNullException(nameof(a_xmppAddressOld));
			}

			if (!ATUri.IsUriValidAndNotEmpty(XmppAddressNew, ATUri.UriKind.Xmpp, true)) {
				throw new ArgumentNullException(nameof(a_xmppAddressNew));
			}

			UserGuid       = a_guid;
			AccountName    = a_accountName;
			// The account is not validated, unlike the old and new addresses.
			XmppAccount    = new ATUri(a_xmppAccount, ATUri.UriKind.Xmpp);
			UserKey        = a_userKey  ?? string.Empty;
			FirstName      = a_firstName ?? string.Empty;
			LastName       = a_lastName  ?? string.Empty;
		}

		/// <summary>User guid (isEmptyGuid == false)</summary>
		public ATGuid UserGuid { get; private set; }

		/// <summary>User key (may be empty)</summary>
		public string UserKey { get; private set; }

		/// <summary>Account name (non empty)</summary>
		public string AccountName { get; private set; }

		/// <summary>Old xmpp address until migration (i.e. XmppAddressOld IS NULL)</summary>
		public ATUri XmppAddressOld { get; private set; }

		/// <summary>New xmpp address after migration (i.e. XmppAddressOld IS NOT NULL)</summary>
		public ATUri XmppAddressNew { get; private set; }

		/// <summary>xmpp account (non empty)</summary>
		public ATUri XmppAccount { get; private set; }

		/// <summary>Users first name</summary>
		public string FirstName { get; }

		/// <summary>Users last name</summary>
		public string LastName { get; }

		/// <summary>Returns an xml representation of this item</summary>
		public string ToXml() {
			// Only identity and address fields go into the XML. Key and names are left out.
			StringBuilder builder = new StringBuilder();
			builder.XmlAddStartNode("ATDataXmppUserEntry");
			builder.XmlAddNode(nameof(UserGuid), UserGuid);
			builder.XmlAddNode(nameof(AccountName), AccountName);
			// The null-conditional guards against the Value call even though the constructor
			// always assigns these.
			builder.XmlAddNode(nameof(XmppAddressOld), XmppAddressOld?.Value);
			builder.XmlAddNode(nameof(XmppAddressNew), XmppAddressNew?.Value);
			builder.XmlAddNode(nameof(XmppAccount), XmppAccount?.Value);
			builder.XmlAddEndNode("ATDataXmppUserEntry");
			return builder.ToString();
		}

		public override string ToString() {
			// Old address plus guid identify the entry in log output.
			return $"ATDataXmppUserEntry({UserGuid}, {XmppAddressOld?.Value})";
		}
	}
}
