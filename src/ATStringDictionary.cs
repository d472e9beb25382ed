using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Dictionary of strings that is stored in the directory as one string
	/// '&lt;key1&gt;;&lt;value1&gt;;&lt;key2&gt;;&lt;value2&gt;...' (ToString and Parse). A ';' or '\' inside a key
	/// or value is written with a leading '\'.
	/// </summary>
	[Serializable]
	public class ATStringDictionary : DictionaryBase
	{
		/// <summary>
		/// Adds a_value under a_key.
		/// </summary>
		public void Add(string a_key, string a_value)
		{
			Dictionary.Add(a_key, a_value);
		}

		/// <summary>
		/// Reads the stored form; null or "" gives an empty dictionary.
		/// </summary>
		public static ATStringDictionary Parse(string a_s)
		{
			ATStringDictionary result = new ATStringDictionary();
			if (string.IsNullOrEmpty(a_s))
			{
				return result;
			}
			List<string> parts = new List<string>();
			StringBuilder part = new StringBuilder();
			for (int i = 0; i < a_s.Length; i++)
			{
				if (a_s[i] == '\\' && i + 1 < a_s.Length)
				{
					part.Append(a_s[++i]);
				}
				else if (a_s[i] == ';')
				{
					parts.Add(part.ToString());
					part.Clear();
				}
				else
				{
					part.Append(a_s[i]);
				}
			}
			parts.Add(part.ToString());
			if (parts.Count % 2 != 0)
			{
				throw new FormatException(a_s);
			}
			for (int i = 0; i < parts.Count; i += 2)
			{
				result.Add(parts[i], parts[i + 1]);
			}
			return result;
		}

		/// <summary>
		/// The stored form, see <see cref="Parse"/>.
		/// </summary>
		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			foreach (DictionaryEntry entry in Dictionary)
			{
				if (result.Length > 0)
				{
					result.Append(';');
				}
				result.Append(Escape((string)entry.Key)).Append(';').Append(Escape((string)entry.Value));
			}
			return result.ToString();
		}

		private static string Escape(string a_s)
		{
			return (a_s ?? string.Empty).Replace("\\", "\\\\").Replace(";", "\\;");
		}
	}
}
