using CALBEREL.Atlas.Loader;
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Security.Principal;
using System.Xml.XPath;

namespace CALBEREL.Atlas.Mapi
{
	/// <summary>
	/// To read several settings from the config file.
	/// </summary>
	public class ATMapiConfigHelper
	{
		#region constants

		/// <summary>
		/// Error code if no other result has been determined.
		/// </summary>
		public const int ErrorUnknown = -1;

		/// <summary>
		/// Returned codes are summed in GetUserMailbox, so only 0 from every step counts as
		/// success.
		/// </summary>
		public const int ErrorInvalidArg = -2;

		public const int ErrorUserNotFound = -3;

		public const string AttributeExchangeProfilesUseTemporary = @"UseTemporary";

		internal const string ExchangeMailboxDN = @"legacyExchangeDN";
		internal const string MailAddress = @"mail";
		#endregion constants

		#region static functions

		#endregion static functions

		#region private / protected functions

		#endregion private / protected functions

		#region interface

		private ATMapiConfigHelper()
		{ }

		private readonly object m_lock = new object();

		private string m_ExchangeClientAccessServer = null;
		public string ExchangeClientAccessServer
		{
			get
			{
				lock (m_lock)
				{
					return m_ExchangeClientAccessServer;
				}
			}
		}

		/// <summary>
		/// Defaults to true, which is also the value the configuration reading falls back to when
		/// the attribute is missing or the read fails.
		/// </summary>
		private bool m_UseTemporaryProfiles = true;
		public bool UseTemporaryProfiles
		{
			get
			{
				lock (m_lock)
				{
					return m_UseTemporaryProfiles;
				}
			}
		}

		#endregion interface

		#region quick and dirty solution

		/// <summary>
		/// Get the inner DNS of exchange server to connect TAPI via ATMapi.
		/// </summary>
		/// <returns>The inner DNS name</returns>
		public static string GetExchangeClientAccessServer()
		{
			// Fast path without the lock. Unlike Instance, this path creates the instance through
			// readConfigFile, so the first read happens under m_lock.
			var instance = s_instance;
			if (instance != null)
			{
				return instance.ExchangeClientAccessServer;
			}

			lock (s_lock)
			{
				if (s_instance == null)
				{
					ATMapiConfigHelper newInstance = new ATMapiConfigHelper();
					newInstance.readConfigFile();
					s_instance = newInstance;
				}

				instance = s_instance;

			}
			return instance.ExchangeClientAccessServer;
		}

		/// <summary>
		/// Returns mailbox of the current process user.
		/// </summary>
		/// <param name="a_mailbox">(out) The user's mailbox.</param>
		/// <returns>True, if it succeeded, false otherwise.</returns>
		public static bool GetCurrentProcessUserMailbox(out string a_mailbox)
		{
			a_mailbox = null;

			string sid = getProcessUserSid();
			if (sid == null)
			{
				return false;
			}

			return GetUserMailbox(sid, out a_mailbox);
		}

		/// <summary>
		/// Returns the mailbox of the user.
		/// </summary>
		/// <param name="a_sid">The user's SID.</param>
		/// <param name="a_mail">(out) The user's mailbox.</param>
		/// <returns>True, if it succeeded, false otherwise.</returns>
		public static bool GetUserMailbox(string a_sid, out string a_mail)
		{
			// Stays ErrorUnknown unless both property reads run. Each read adds 0 on success or -1
			// on failure, so a result of -1 or -2 means one or both properties were missing.
			int rc = ErrorUnknown;
			bool bVal = false;
			a_mail = null;

			if (a_sid == null)
			{
				return false;
			}

			PrincipalContext ctx = null;
			Principal user = null;
			DirectoryEntry de = null;
			string MailboxDN;

			try
			{
				ctx = createContext();
				if (ctx != null)
				{
					user = UserPrincipal.FindByIdentity(ctx, IdentityType.Sid, a_sid);
				}

				if (user != null)
				{
					de = user.GetUnderlyingObject() as DirectoryEntry;
					if (de != null)
					{
						rc = extractMailboxDN(de, out MailboxDN);
						// Both the mailbox DN and the mail address must be present for success,
						// even though only the mail address is handed back.
						rc += extractMailAddress(de, out a_mail);
					}
				}
			}
			catch
			{
				// uncritical error -> return error code below this try/catch block
			}

			// A missing directory entry covers every failed lookup path, including no context, an
			// unknown SID and an exception thrown before the entry was obtained.
			if (de != null)
			{
				de.Dispose();
				de = null;
			}
			else
			{
				rc = ErrorUserNotFound;
			}

			if (ctx != null)
			{
				ctx.Dispose();
				ctx = null;
			}

			if (user != null)
			{
				user.Dispose();
				user = null;
			}

			if (rc == 0)
			{
				bVal = true;
			}
			return bVal;
		}
		#endregion quick and dirty solution

		#region singleton implementation

		private static ATMapiConfigHelper getInstance()
		{
			ATMapiConfigHelper rVal = s_instance;
			if (rVal == null)
			{
				lock (s_lock)
				{
					if (s_instance == null)
					{
						ATMapiConfigHelper newInstance = new ATMapiConfigHelper();
						newInstance.initialize();
						s_instance = newInstance;
					}
					rVal = s_instance;
				}
			}
			return rVal;
		}

		#region initialization

		private void readConfigFile()
		{
			lock (m_lock)
			{
				initialize();
			}
		}

		private void initialize()
		{
			XPathNavigator xPNaviAdminCasServer;
			XPathNavigator xPNaviExchangeProfiles;
			try
			{
				// load and open xml using an XPathDocument
				XPathDocument xPDoc = new XPathDocument(ATLoaderServices.ConfigFilePath);
				XPathNavigator xPNavi = xPDoc.CreateNavigator();

				// read configured admin role server, need to connect with exchange
				xPNaviAdminCasServer = xPNavi.SelectSingleNode(@"//configuration/Exchange/@CAS");
				if (null == xPNaviAdminCasServer)
				{
					// A missing CAS attribute gives an empty string rather than null, so callers
					// can rely on a non-null value.
					m_ExchangeClientAccessServer = "";
				}
				else
				{
					m_ExchangeClientAccessServer = xPNaviAdminCasServer.Value;
				}

				// read configured exchange profile to use
				xPNaviExchangeProfiles = xPNavi.SelectSingleNode(@"//configuration/Exchange/Profiles");
				// When the Profiles node or its attribute is absent, the default of true is kept.
				getAttribute(xPNaviExchangeProfiles, AttributeExchangeProfilesUseTemporary, true, out m_UseTemporaryProfiles);
			}
			catch
			{
				m_ExchangeClientAccessServer = "";
				m_UseTemporaryProfiles = true;
			}
		}
		#endregion initialization

		#region static interface

		public static ATMapiConfigHelper CreateInstance()
		{
			ATMapiConfigHelper rVal = new ATMapiConfigHelper();
			rVal.initialize();
			return rVal;
		}

		private static readonly object s_lock = new object();
		private static volatile ATMapiConfigHelper s_instance = null;    // static holder reference of instance

		public static ATMapiConfigHelper Instance
		{
			get
			{
				return getInstance();
			}
		}
		#endregion static interface

		#endregion singleton implementation

		#region helper functions

		private static string getProcessUserSid()
		{
			string sRet = null;
			try
			{
				// The identity is disposed only on the success path. Both early null returns leave
				// it undisposed.
				WindowsIdentity c_winIdentity = WindowsIdentity.GetCurrent(false);
				if (c_winIdentity == null)
				{
					return null;
				}
				if (c_winIdentity.User == null)
				{
					return null;
				}
				sRet = c_winIdentity.User.ToString();
				c_winIdentity.Dispose();
			}
			catch
			{
				sRet = null;
			}
			return sRet;
		}

		/// <summary>
		/// Extracts mail address from the given <paramref name="a_dirEntry"/>.
		/// </summary>
		/// <param name="a_dirEntry">Directory entry to get property from.</param>
		/// <param name="a_propValue">(out) The value if it succeeded, the field is set to null otherwise.</param>
		/// <returns>0 if it succeeded. -1 otherwise.</returns>
		protected static int extractMailAddress(DirectoryEntry a_dirEntry, out string a_propValue)
		{
			return extractProp(a_dirEntry, MailAddress, out a_propValue);
		}

		/// <summary>
		/// Extracts mailbox DN from the given <paramref name="a_dirEntry"/>.
		/// </summary>
		/// <param name="a_dirEntry">Directory entry to get property from.</param>
		/// <param name="a_propValue">(out) The value if it succeeded, the field is set to null otherwise.</param>
		/// <returns>0 if it succeeded. -1 otherwise.</returns>
		protected static int extractMailboxDN(DirectoryEntry a_dirEntry, out string a_propValue)
		{
			return extractProp(a_dirEntry, ExchangeMailboxDN, out a_propValue);
		}

		/// <summary>
		/// Extracts the desired <paramref name="a_propName"/> property from the given <paramref name="a_dirEntry"/>.
		/// </summary>
		/// <param name="a_dirEntry">Directory entry to get property from.</param>
		/// <param name="a_propName">The name of the property to extract.</param>
		/// <param name="a_propValue">(out) The value if it succeeded, the field is set to null otherwise.</param>
		/// <returns>0 if it succeeded. -1 otherwise.</returns>
		protected static int extractProp(DirectoryEntry a_dirEntry, string a_propName, out string a_propValue)
		{
			int rc = -1;
			a_propValue = null;

			if (a_dirEntry == null)
			{
				return rc;
			}
			if (a_propName == null)
			{
				return rc;
			}

			PropertyCollection pcoll = null;
			PropertyValueCollection pvc = null;

			pcoll = a_dirEntry.Properties;
			if (pcoll == null)
			{
				return rc;
			}
			if (!pcoll.Contains(a_propName))
			{
				return rc;
			}
			pvc = pcoll[a_propName];
			if (pvc == null)
			{
				return rc;
			}
			if (pvc.Count < 1)
			{
				return rc;
			}
			// Only the first value counts, and it must be a string. Any other type is treated as
			// missing.
			a_propValue = pvc[0] as string;
			if (a_propValue == null)
			{
				return rc;
			}
			rc = 0;
			return rc;
		}

		private static void getSearchRoot(out string a_containerName, out string a_containerPath)
		{
			a_containerName = null;
			a_containerPath = null;
			try
			{
				DirectorySearcher ds = new DirectorySearcher();
				// Reads the default search root of the current domain. Any failure leaves both
				// values null, and in that case the caller's createContext attempt uses the plain
				// domain context once more.
				a_containerPath = ds.SearchRoot.Properties["distinguishedName"][0].ToString();
				a_containerName = ds.SearchRoot.Properties["name"][0].ToString();
			}
			catch
			{ }
		}

		private static PrincipalContext createContext()
		{
			PrincipalContext rVal = null;
			string connectedServer = null;

			// try to get context for the current domain
			rVal = createContext(null, null, out connectedServer);
			if (rVal != null)
			{
				return rVal;
			}

			// ... did not make it to get context for the current domain, try context for the search root
			string cName, cPath;
			getSearchRoot(out cName, out cPath);
			return createContext(cName, cPath, out connectedServer);
		}

		private static PrincipalContext createContext(string a_containerName, string a_containerPath, out string a_connectedServer)
		{
			int rc = 0;
			PrincipalContext rVal = null;
			a_connectedServer = null;
			string cs;
			try
			{
				if (a_containerName != null && a_containerPath != null)
				{
					rVal = new PrincipalContext(ContextType.Domain, a_containerName, a_containerPath);
					// Reading ConnectedServer forces a connection, so an unreachable domain fails
					// here, inside the try, and not later during the lookup.
					cs = rVal.ConnectedServer;
				}
				else if (a_containerName != null)
				{
					rVal = new PrincipalContext(ContextType.Domain, a_containerName);
					cs = rVal.ConnectedServer;
				}
				else
				{
					rVal = new PrincipalContext(ContextType.Domain);
					cs = rVal.ConnectedServer;
				}
				a_connectedServer = cs;
			}
			catch (Exception)
			{
				rc = -1;
			}

			// A context that was built but could not connect is disposed and not returned. Callers
			// see null only.
			if (rc != 0 && rVal != null)
			{
				rVal.Dispose();
				rVal = null;
			}

			return rVal;
		}

		/// <summary>
		/// The return value means "parsed", not the resulting bool. Only "true" and "yes", in any
		/// case, give true. Any other non-empty text gives false and still returns true, so the
		/// default is not applied.
		/// </summary>
		protected static bool convert(string sValue, out bool bValue)
		{
			bValue = false;
			if (string.IsNullOrEmpty(sValue))
			{
				return false;
			}

			if (0 == string.Compare(sValue, "true", ignoreCase: true))
			{
				bValue = true;
				return true;
			}
			else if (0 == string.Compare(sValue, "yes", ignoreCase: true))
			{
				bValue = true;
				return true;
			}

			// sValue contains a valid bool value otherwise
			return true;
		}

		protected static bool getAttribute(XPathNavigator xNode, string s_attr, out bool bValue)
		{
			return getAttribute(xNode, s_attr, false, out bValue);
		}

		protected static bool getAttribute(XPathNavigator xNode, string s_attr, bool bDefault, out bool bValue)
		{
			bValue = bDefault;
			bool bVal;
			string sValue = null;

			bVal = getAttribute(xNode, s_attr, out sValue);
			if (!bVal)
			{
				return false;
			}

			bVal = convert(sValue, out bValue);
			if (!bVal)
			{
				bValue = bDefault;
			}

			return bVal;
		}

		protected static bool getAttribute(XPathNavigator xNode, string a_attr, out string sValue)
		{
			return getAttribute(xNode, a_attr, null, out sValue);
		}

		/// <summary>
		/// An empty attribute counts as absent and returns false. In that case sValue holds an
		/// empty string, not sDefault, because GetAttribute returns "" for a missing attribute.
		/// </summary>
		protected static bool getAttribute(XPathNavigator xNode, string a_attr, string sDefault, out string sValue)
		{
			sValue = sDefault;
			if (xNode == null)
			{
				return false;
			}
			if (a_attr == null)
			{
				return false;
			}

			bool bVal = false;
			try
			{
				sValue = xNode.GetAttribute(a_attr, "");
				if (!string.IsNullOrEmpty(sValue))
				{
					bVal = true;
				}
			}
			catch (Exception)
			{
				bVal = false;
			}
			return bVal;
		}
		#endregion helper functions
	}
}
