using System;
using System.Xml.XPath;
using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Mapi
{
	/// <summary>
	/// Helpers of the MAPI configuration readers: where atlas.xml is, reading a node's text and
	/// turning a profile type number into ATMAPIProfileType.
	/// </summary>
	public abstract class ATMAPIAtlasConfigFunctions
	{
		/// <summary>
		/// The path of atlas.xml from the loader services. Where the loader has none, returns null
		/// and sets a_error to say so; otherwise a_error is null.
		/// </summary>
		protected static string getAtlasConfigFileByLoaderServices(out string a_error)
		{
			a_error = null;
			string l_path = ATLoaderServices.ConfigFilePath;
			if (string.IsNullOrEmpty(l_path))
			{
				a_error = "The loader services name no configuration file.";
				return null;
			}
			return l_path;
		}

		/// <summary>
		/// The trimmed text of a_node. False, with a_value null, for a missing node or an empty text.
		/// </summary>
		protected static bool getValue(XPathNavigator a_node, out string a_value)
		{
			a_value = null;
			if (a_node == null)
			{
				return false;
			}
			string l_value = a_node.Value;
			if (string.IsNullOrEmpty(l_value))
			{
				return false;
			}
			a_value = l_value.Trim();
			return a_value.Length > 0;
		}

		/// <summary>
		/// Turns a profile type number into ATMAPIProfileType. False, with profileTypeUndefined, for
		/// a number that names no profile type.
		/// </summary>
		protected static bool tryConvertProfileType(int a_profileType, out ATMAPIProfileType a_type)
		{
			a_type = ATMAPIProfileType.profileTypeUndefined;
			if (!Enum.IsDefined(typeof(ATMAPIProfileType), a_profileType))
			{
				return false;
			}
			a_type = (ATMAPIProfileType)a_profileType;
			return true;
		}
	}
}
