using System;
using System.Text;

namespace CALBEREL.Atlas.Resource
{
	/// <summary>
	/// Looks up the texts of a module by key. No resource catalog ships with the library:
	/// a text renders as its key followed by its arguments.
	/// </summary>
	public static class ATResourceServices
	{
		/// <summary>
		/// Returns the text a_key of module a_module.
		/// </summary>
		public static string GetString(string a_module, string a_key)
		{
			return a_key;
		}

		/// <summary>
		/// Returns the text a_key, named without its module; a_throwIfMissing asks for an
		/// exception where the key has no text, which cannot happen while every key renders as
		/// itself.
		/// </summary>
		public static string GetString(string a_key, bool a_throwIfMissing)
		{
			return GetString(string.Empty, a_key);
		}

		/// <summary>
		/// Returns the text a_key of module a_module with its arguments.
		/// </summary>
		public static string Format(string a_module, string a_key, params object[] a_args)
		{
			StringBuilder l_text = new StringBuilder(GetString(a_module, a_key));
			if (a_args != null)
			{
				foreach (object l_arg in a_args)
					l_text.Append(' ').Append(l_arg);
			}
			return l_text.ToString();
		}
	}
}
