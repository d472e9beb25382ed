using System;

using System.Collections;

using CALBEREL.Atlas.Directory;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Log-Handler.
	/// </summary>
	[Serializable()]
	[ATDirectoryClassAttribute("calberelAtlasLogHandler")]
	public class ATLogHandlerData:ATDirectoryClass
	{
		/// <summary>
		/// Directory-stored handler record; fields marked with ATDirectoryClassMember are
		/// persisted, the 256 presumably limiting their length.
		/// </summary>
		[ATDirectoryClassMember("calberelAtlasLogHandler_handlerClass", 256)]
		protected string m_handlerClass="undefined";
    [ATDirectoryClassMember("calberelAtlasLogHandler_logLevel")]
		protected int m_logLevel = (int)ATLogLevel.Warning;
		[ATDirectoryClassMember("calberelAtlasLogHandler_parameterName", 256)]
		protected string m_parameterNameString = "";
		[ATDirectoryClassMember("calberelAtlasLogHandler_parameterValue", 256)]
		protected string m_parameterValuesString = "";
		
		/// <summary>
		/// Description and the parameter table carry no directory attribute; the parameters are
		/// persisted only through the two joined strings.
		/// </summary>
		private string m_description = null;
		[ATDirectoryClassMember("calberelAtlasLogHandler_calberelAtlasKey", 256)]
		private string m_key="";
		private Hashtable m_parameters = null;

    public ATLogHandlerData():base()
		{
			m_parameters = new Hashtable();

		}

		/// <summary>
		/// Liefert den Schlüssel des Log-Handlers.
		/// </summary>
		public string Key
		{
			get { return m_key;}
		}

		/// <summary>
		/// Keeps the caller's table itself, so later changes through either reference show in both.
		/// </summary>
		public ATLogHandlerData(string a_key, string a_class, string a_description, Hashtable a_parameters)
		{
			m_key = a_key;
			m_handlerClass = a_class;
			m_parameters = a_parameters;
			m_description = a_description;
		}
 
		/// <summary>
		/// Kopiert das übergebene Datenobjekt.
		/// </summary>
		/// <param name="a_data">Datenobjekt.</param>
		public void CopyData(ATLogHandlerData a_data)
		{
			m_logLevel = a_data.m_logLevel;
			m_handlerClass = a_data.m_handlerClass;
			m_description = a_data.m_description;
			m_parameters = a_data.m_parameters;
		}

    public ATLogHandlerInfo GetHandlerInfo()
		{
			ATLogHandlerInfo handInfo = new ATLogHandlerInfo(
				m_key,m_handlerClass,m_description, m_parameters);
			handInfo.LogLevel = LogLevel;
			return handInfo;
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
		/// Liefert den Wert eines Parameters.
		/// </summary>
		/// <param name="a_name">Parameter-Name.</param>
		/// <returns>Wert. Leerstring bedeutet Parameter dieses Namens ist nicht bekannt.</returns>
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
		/// Liefert die Parameter des Log-Handlers als Enumerator.
		/// </summary>
		/// <returns>Parameter.</returns>
		public IDictionaryEnumerator GetParameters()
		{
			return m_parameters.GetEnumerator();
		}

		/// <summary>
		/// Wird vor dem Schreiben aufgerufen.
		/// </summary>
		public void PreUpdate()
		{
			ConvertParameterHashtableToString();
		}

		/// <summary>
		/// Wird nach dem Lesen der Daten aufgerufen.
		/// </summary>
		public void PostRetrieve()
		{
			ConvertParameterStringToHashtable();
		}

		/// <summary>
		/// Joins names and values with '$', for example a=x, b=y gives "a$b" and "x$y"; a '$'
		/// inside a name or value would shift the split on reading.
		/// </summary>
		private void ConvertParameterHashtableToString()
		{
			IDictionaryEnumerator en = m_parameters.GetEnumerator();
			m_parameterNameString ="";
			m_parameterValuesString ="";
			while(en.MoveNext())
			{
				m_parameterNameString += en.Key.ToString()+"$";

				m_parameterValuesString += en.Value.ToString()+"$";
			}
			m_parameterNameString = m_parameterNameString.Length>0?m_parameterNameString.Substring(0,m_parameterNameString.Length-1):"";
			m_parameterValuesString = m_parameterValuesString.Length>0?m_parameterValuesString.Substring(0,m_parameterValuesString.Length-1):"";

		}

		/// <summary>
		/// Pairs names and values by position; a name appearing twice makes Hashtable.Add throw,
		/// and an empty string still yields one entry with an empty name.
		/// </summary>
		private void ConvertParameterStringToHashtable()
		{
			string[] names = m_parameterNameString.Split('$');
			string[] values = m_parameterValuesString.Split('$');
			m_parameters.Clear();
			for(int i =0; i< Math.Min(names.Length, values.Length); i++)
			{
				m_parameters.Add(names[i],values[i]);
			}
		}
	}
}
