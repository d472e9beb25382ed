using System;

namespace CALBEREL.Atlas.Template
{
	/// <summary>
	/// Eintrag einer Template-Liste.
	/// </summary>
	[Serializable]
	public class ATTemplateListEntry
	{
		/// <summary>
		/// All three fields are set only in the constructor, so an entry is immutable after
		/// creation.
		/// </summary>
		private string m_path;
		private string m_instanceName;
		private string m_name;

		/// <summary>
		/// Pfad-Namr
		/// </summary>
		public string Path
		{
			get
			{
				return m_path;
			}
		}

		/// <summary>
		/// Template-Name
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
		}

		/// <summary>
		/// Name der Instanz
		/// </summary>
		public string InstanceName
		{
			get
			{
				return m_instanceName;
			}
		}

		/// <param name="a_path">Vollständiger Pfad auf eine ATTemplateListeUnit (nicht ATTemplateListeEntry)</param>
		/// <param name="a_name">Titel-Name des Objektes</param>
		/// <param name="a_instanceName">Name der Instanz</param>
		public ATTemplateListEntry(string a_path, string a_name, string a_instanceName)
		{
			m_path = a_path;
			m_name = a_name;
			m_instanceName = a_instanceName;
		}
	}
}
