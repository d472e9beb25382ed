using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Visualization
{
	/// <summary>
	/// An action parameter as a set of named values; or, made with a message, the error that
	/// stands in for it when the action was refused. Generic parameters are never audit-logged.
	/// </summary>
	[Serializable]
	public class ATVisualParamGeneric : IATVisualParamObject
	{
		private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

		/// <summary>
		/// An empty set of values.
		/// </summary>
		public ATVisualParamGeneric()
		{
		}

		/// <summary>
		/// The error a_errorMessage.
		/// </summary>
		public ATVisualParamGeneric(string a_errorMessage)
		{
			ErrorMessage = a_errorMessage;
		}

		/// <summary>
		/// Why the action was refused; null for a set of values.
		/// </summary>
		public string ErrorMessage { get; private set; }

		/// <summary>
		/// The value named a_name, or null.
		/// </summary>
		public object this[string a_name]
		{
			get
			{
				object l_value;
				return m_values.TryGetValue(a_name, out l_value) ? l_value : null;
			}
			set { m_values[a_name] = value; }
		}

		/// <summary>
		/// The names of the values.
		/// </summary>
		public ICollection<string> Names
		{
			get { return m_values.Keys; }
		}
	}
}
