using System;

namespace CALBEREL.Atlas.Resource
{
	/// <summary>
	/// A text of a module, kept as module, key and arguments and rendered when it is read.
	/// </summary>
	[Serializable]
	public class ATResourceString
	{
		private readonly string m_module;
		private readonly string m_key;
		private readonly object[] m_args;

		/// <summary>
		/// Text a_key of module a_module, with the arguments a_args.
		/// </summary>
		public ATResourceString(string a_module, string a_key, params object[] a_args)
		{
			m_module = a_module;
			m_key = a_key;
			m_args = a_args;
		}

		/// <summary>
		/// The arguments of the text.
		/// </summary>
		public object[] Params
		{
			get { return m_args; }
		}

		/// <summary>
		/// The rendered text.
		/// </summary>
		public override string ToString()
		{
			return ATResourceServices.Format(m_module, m_key, m_args);
		}
	}
}
