using System;
using System.Collections;


namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Serializable transfer form of a handler record, with the same key, class, level and
	/// parameters.
	/// </summary>
	[Serializable()]
	public class ATLogHandlerInfo
	{
		protected string m_handlerClass;
		protected int m_logLevel;
		private string m_description = null;
		private Hashtable m_parameters = null;
		private string m_key="";

		/// <summary>
		/// The table passed in is kept as given; a null table makes the parameter methods throw.
		/// </summary>
		public ATLogHandlerInfo(string a_key, string a_class, string a_description, Hashtable a_parameters)
		{
			m_key = a_key;
			m_handlerClass = a_class;
			m_parameters = a_parameters;
			m_description = a_description;
		}

		public string Description
		{
			get { return m_description;}
		}

		/// <summary>
		/// Liefert den Schlüssel des Log-Handlers.
		/// </summary>
		public string Key
		{
			get { return m_key;}
		}

		/// <summary>
		/// Liefert/Ändert die Handler-Klasse.
		/// </summary>
		public string ClassName
		{
			get{ return m_handlerClass;}
			set{ m_handlerClass = value;}
		}

		/// <summary>
		/// Liefert/Ändert den Log-Level.
		/// </summary>
		public int LogLevel
		{
			get{return m_logLevel;}
			set{m_logLevel = value;}
		}

		/// <summary>
		/// Setzt einen Wert eines Parameters.
		/// </summary>
		/// <param name="a_name">Parameter-Name.</param>
		/// <param name="a_value">Wert.</param>
		/// <returns>1 Wert wurde geändert. -1 Parameter dieses Namens war nicht bekannt.</returns>
		public int SetParameterValues(string a_name, string a_value)
		{
			if(m_parameters.ContainsKey(a_name))
			{
				m_parameters[a_name] = a_value;
				return 1;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Liefert den Wert eines Parameters
		/// </summary>
		/// <param name="a_name">Parameter-Name</param>
		/// <returns>Wert. Leerstring bedeutet Parameter dieses Namens ist nicht bekannt</returns>
		public string GetParameter(string a_name)
		{
			if(m_parameters.ContainsKey(a_name))
			{
				return (string)m_parameters[a_name];
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Liefert die Parameters des Log-Handlers als Enumerator.
		/// </summary>
		/// <returns>Parameter</returns>
		public IDictionaryEnumerator GetParameters()
		{
			return m_parameters.GetEnumerator();
		}

		/// <summary>
		/// Liefert die Parameters des Log-Handlers als Hashtable.
		/// </summary>
		/// <returns>Parameter</returns>
		public Hashtable GetParameterCollection()
		{
			return m_parameters;
		}


	}
}
