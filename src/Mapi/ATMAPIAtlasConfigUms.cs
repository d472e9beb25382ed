/*
 * Loads the profile settings for one UMS adapter from the Atlas XML configuration and exposes them
 * through locked getters. A subclass names its adapter node through getAdapterName. initialize
 * builds XPath queries from the Format constants, reads the profile name, type and
 * create-persistent type, and parses the type strings into the integer constants. Instances come
 * either fresh from CreateInstance or as a lazily built shared one from Instance. Both paths run
 * initialize and then CheckProfileSettingsForConsistency before handing the object out.
 */
using CALBEREL.Atlas.Loader;
using System.Xml.XPath;

namespace CALBEREL.Atlas.Mapi
{
	/// <summary>
	/// The self-referencing constraint lets the static factory and singleton create the concrete
	/// subclass. Statics belong to each constructed generic type, so every TImpl gets its own
	/// s_instance and s_lock.
	/// </summary>
	public abstract class ATMAPIAtlasConfigUms<TImpl> : ATMAPIAtlasConfigFunctions where TImpl : ATMAPIAtlasConfigUms<TImpl>, new()
	{
		#region constants

		/// <summary>
		/// In every Format constant, {0} is the adapter name from getAdapterName and {1} is one of
		/// the Node constants. For example, adapter X with NodeAdapterProfileType gives
		/// //configuration/ums/X/profile/Type.
		/// </summary>
		public const string FormatAdapterNode = @"//configuration/ums/{0}/{1}";
		public const string FormatAdapterProfileNode = @"//configuration/ums/{0}/profile/{1}";

		public const string FormatAdapterMailboxNode = @"//configuration/ums/{0}/mailbox/{1}";
		public const string NodeAdapterMailboxAccess = @"Access";

		public const string NodeAdapterProfileName = @"Name";
		public const string NodeAdapterProfileType = @"Type";
		public const string NodeAdapterCreatePersistentProfileType = @"CreatePersistent";
		/// <summary>
		/// A character's position in this string is its profile type value, so a one-character
		/// config value '3' maps to index 3, ProfileTypeUseExisting. The constants below must keep
		/// this order.
		/// </summary>
		public const string ProfileTypeMatches = @"01234";
		public const int ProfileTypeUndefined = 0;
		public const int ProfileTypeCreateTemporary = 1;
		public const int ProfileTypeCreatePersistent = 2;
		public const int ProfileTypeUseExisting = 3;
		public const int ProfileTypeUseDefault = 4;

		/// <summary>
		/// Same position-equals-value rule as ProfileTypeMatches: '2' maps to
		/// CreatePersistentProfileTypeCreateAlways.
		/// </summary>
		public const string CreatePersistentProfileTypeMatches = @"012";
		public const int CreatePersistentProfileTypeUndefined = 0;
		public const int CreatePersistentProfileTypeCheckExistent = 1;
		public const int CreatePersistentProfileTypeCreateAlways = 2;
		#endregion constants

		#region static functions

		#endregion static functions

		#region private / protected functions

		/// <summary>
		/// Returns the name of the adapter node in the configuration file.
		/// </summary>
		protected abstract string getAdapterName();

		#endregion private / protected functions

		#region interface

		protected ATMAPIAtlasConfigUms()
		{ }

		/// <summary>
		/// Holds whatever the config-path lookup in initialize wrote to its out parameter; it is
		/// null before that.
		/// </summary>
		public string LastError
		{
			get
			{
				return m_LastError;
			}
		}

		/// <summary>
		/// Guards the profile fields for the getters and the consistency check. The factory and
		/// singleton paths run initialize before the instance is handed out, so they do not take
		/// it.
		/// </summary>
		private readonly object m_lock = new object();

		private string m_LastError = null;

		private string m_ProfileName = null;
		public string ProfileName
		{
			get
			{
				lock (m_lock)
				{
					return m_ProfileName;
				}
			}
		}

		/// <summary>
		/// Integer form of the profile type, kept in step with the enum in m_profileType.
		/// </summary>
		private int m_ProfileTypeInt = ProfileTypeUndefined;

		public int ProfileTypeInt
		{
			get
			{
				lock (m_lock)
				{
					return m_ProfileTypeInt;
				}
			}
		}

		private ATMAPIProfileType m_profileType = ATMAPIProfileType.profileTypeUndefined;

		public ATMAPIProfileType ProfileType
		{
			get
			{
				lock (m_lock)
				{
					return m_profileType;
				}
			}
		}

		private int m_CreatePersistentProfileType = CreatePersistentProfileTypeUndefined;

		public int CreatePersistentProfileType
		{
			get
			{
				lock (m_lock)
				{
					return m_CreatePersistentProfileType;
				}
			}
		}

		/// <summary>
		/// Normalizes the type and name pair. A UseExisting profile with no name falls back to
		/// UseDefault, and UseDefault discards any name. So Type 'ue' with an empty Name ends as
		/// UseDefault with a null name. Both the enum and the integer field are updated so they
		/// agree.
		/// </summary>
		public bool CheckProfileSettingsForConsistency()
		{
			lock (m_lock)
			{
				if (string.IsNullOrEmpty(m_ProfileName) && ATMAPIProfileType.profileTypeUseExisting == m_profileType)
				{
					m_profileType = ATMAPIProfileType.profileTypeUseDefault;
					m_ProfileTypeInt = ProfileTypeUseDefault;
				}

				if (ATMAPIProfileType.profileTypeUseDefault == m_profileType)
				{
					m_ProfileName = null;
				}
			}

			// for the moment, always true
			return true;
		}

		#endregion interface

		#region static interface

		/// <summary>
		/// Builds a separate instance that rereads the configuration on each call; the shared
		/// singleton is left untouched.
		/// </summary>
		public static TImpl CreateInstance()
		{
			TImpl rVal = new TImpl();
			rVal.initialize();
			rVal.CheckProfileSettingsForConsistency();
			return rVal;
		}

		private static readonly object s_lock = new object();
		private static volatile TImpl s_instance = null;   // static holder of instance

		public static TImpl Instance
		{
			get
			{
				return getInstance();
			}
		}
		#endregion static interface

		#region singleton implementation

		/// <summary>
		/// Double-checked locking: once the instance is published, the volatile read skips the
		/// lock. The field is assigned only after initialize and the consistency check finish, so
		/// other threads never see a half-loaded object.
		/// </summary>
		private static TImpl getInstance()
		{
			TImpl rVal = s_instance;
			if (null == rVal)
			{
				lock (s_lock)
				{
					if (null == s_instance)
					{
						TImpl newInstance = new TImpl();
						newInstance.initialize();
						newInstance.CheckProfileSettingsForConsistency();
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
			// The config file path comes from the base-class lookup, which also fills m_LastError
			// through its out parameter.
			initialize(getAtlasConfigFileByLoaderServices(out m_LastError));
		}

		private void initialize(string sAtlasXmlPath)
		{
			// reset value with default
			clear();

			// Any exception, such as a missing or unreadable file, lands in the catch and resets
			// every field to its default, so a partly read configuration is never kept.
			try
			{
				string sXPath;
				string sValue;

				// load and open xml using an XPathDocument
				XPathDocument xPDoc = new XPathDocument(sAtlasXmlPath);
				XPathNavigator xPNavi = xPDoc.CreateNavigator();

				// read profile name
				sXPath = string.Format(FormatAdapterProfileNode, getAdapterName(), NodeAdapterProfileName);
				XPathNavigator xPNaviProfileName = xPNavi.SelectSingleNode(sXPath);
				getValue(xPNaviProfileName, out m_ProfileName);

				// read profile type
				sXPath = string.Format(FormatAdapterProfileNode, getAdapterName(), NodeAdapterProfileType);
				XPathNavigator xPNaviProfileType = xPNavi.SelectSingleNode(sXPath);
				getValue(xPNaviProfileType, out sValue);
				// If the text does not parse, m_ProfileTypeInt stays ProfileTypeUndefined, because
				// tryParseProfileType assigns that value before any check.
				tryParseProfileType(sValue, out m_ProfileTypeInt);
				// convert to enum type
				tryConvertProfileType(m_ProfileTypeInt, out m_profileType);

				// read create persistent profile type
				sXPath = string.Format(FormatAdapterProfileNode, getAdapterName(), NodeAdapterCreatePersistentProfileType);
				XPathNavigator xPNaviCreatePersistentProfileType = xPNavi.SelectSingleNode(sXPath);
				getValue(xPNaviCreatePersistentProfileType, out sValue);
				tryParseCreatePersistentProfileType(sValue, out m_CreatePersistentProfileType);
			}
			catch
			{
				// Restores the defaults after a failure partway through the reads.
				clear();
			}
		}

		/// <summary>
		/// Resets the profile settings to their default values.
		/// </summary>
		protected void clear()
		{
			m_ProfileName = null;
			m_ProfileTypeInt = ProfileTypeUndefined;
			m_profileType = ATMAPIProfileType.profileTypeUndefined;
			m_CreatePersistentProfileType = CreatePersistentProfileTypeUndefined;
		}

		#endregion initialization

		#region type / enums preparation

		/// <summary>
		/// Converts the profile type to type integer. Returns if the given string 
		/// could be converted to an integer value.
		/// </summary>
		/// <param name="sProfileType"></param>
		/// <param name="nProfileType"></param>
		/// <returns></returns>
		private bool tryParseProfileType(string sProfileType, out int nProfileType)
		{
			// Accepts a digit 0 to 4, a two-letter short form such as 'CT', or a full name
			// compared in lower case. For example, 'CreatePersistent' becomes 'createpersistent'
			// and maps to 2. Null or empty input gives Undefined and false.
			nProfileType = ProfileTypeUndefined;
			if (string.IsNullOrEmpty(sProfileType))
			{
				return false;
			}

			int nIndex;
			char cChar;

			// A single character that is not one of the digits falls through. It then matches
			// neither the two-letter nor the full-name checks, so false is returned.
			if (1 == sProfileType.Length)
			{
				// short name of allowed input char cannot be converted by ToLower()
				cChar = sProfileType[0];
				nIndex = ProfileTypeMatches.IndexOf(cChar);
				if (nIndex > -1)
				{
					nProfileType = nIndex;
					return true;
				}
			}

			// convert to lower case
			string sLowerName = sProfileType.ToLower();
			// Any two-character value is decided here and never reaches the full-name comparisons.
			if (2 == sProfileType.Length)
			{
				// short name of allowed input char cannot be converted by ToLower()
				if (0 == string.Compare(sLowerName, "ct"))
				{
					nProfileType = ProfileTypeCreateTemporary;
					return true;
				}
				else if (0 == string.Compare(sLowerName, "cp"))
				{
					nProfileType = ProfileTypeCreatePersistent;
					return true;
				}
				else if (0 == string.Compare(sLowerName, "ue"))
				{
					nProfileType = ProfileTypeUseExisting;
					return true;
				}
				else if (0 == string.Compare(sLowerName, "ud"))
				{
					nProfileType = ProfileTypeUseDefault;
					return true;
				}
				return false;
			}

			if (0 == string.Compare(sLowerName, "createtemporary"))
			{
				nProfileType = ProfileTypeCreateTemporary;
				return true;
			}
			else if (0 == string.Compare(sLowerName, "createpersistent"))
			{
				nProfileType = ProfileTypeCreatePersistent;
				return true;
			}
			else if (0 == string.Compare(sLowerName, "useexisting"))
			{
				nProfileType = ProfileTypeUseExisting;
				return true;
			}
			else if (0 == string.Compare(sLowerName, "usedefault"))
			{
				nProfileType = ProfileTypeUseDefault;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Converts the default profile management behavior if none specified type to type integer. 
		/// Returns if the given string could be converted to an integer value.
		/// </summary>
		/// <param name="sProfileType"></param>
		/// <param name="nProfileType"></param>
		/// <returns></returns>
		private bool tryParseCreatePersistentProfileType(string sProfileType, out int nProfileType)
		{
			// Same scheme as tryParseProfileType, with digits 0 to 2, short forms 'ce' and 'ca',
			// and full names; for example, 'CreateAlways' gives 2. Null or empty input yields
			// Undefined and false.
			nProfileType = CreatePersistentProfileTypeUndefined;
			if (string.IsNullOrEmpty(sProfileType))
			{
				return false;
			}

			int nIndex;
			char cChar;

			if (1 == sProfileType.Length)
			{
				// short name of allowed input char cannot be converted by ToLower()
				cChar = sProfileType[0];
				nIndex = CreatePersistentProfileTypeMatches.IndexOf(cChar);
				if (nIndex > -1)
				{
					nProfileType = nIndex;
					return true;
				}
			}

			// convert to lower case
			string sLowerName = sProfileType.ToLower();
			// Two-character values end here: only 'ce' or 'ca', in any case, succeed.
			if (2 == sProfileType.Length)
			{
				// short name of allowed input char cannot be converted by ToLower()
				if (0 == string.Compare(sLowerName, "ce"))
				{
					nProfileType = CreatePersistentProfileTypeCheckExistent;
					return true;
				}
				else if (0 == string.Compare(sLowerName, "ca"))
				{
					nProfileType = CreatePersistentProfileTypeCreateAlways;
					return true;
				}
				return false;
			}

			if (0 == string.Compare(sLowerName, "checkexistent"))
			{
				nProfileType = CreatePersistentProfileTypeCheckExistent;
				return true;
			}
			else if (0 == string.Compare(sLowerName, "createalways"))
			{
				nProfileType = CreatePersistentProfileTypeCreateAlways;
				return true;
			}
			return false;
		}

		#endregion type / enums preparation

		#endregion singleton implementation
	}
}
