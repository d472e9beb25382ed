using System;
using System.Collections.Specialized;

namespace CALBEREL.Atlas.Template
{
	/// <summary>
	/// Datenstruktur für ein Template. Enthält die Guids der einzelnen Objekte und andere
	/// objektbezogenen Informationen.
	/// </summary>
	[Serializable]
	public class ATTemplateUnit
	{
		private StringCollection m_values;
		private string m_unitName;
		private ATGuid m_guid;
		private bool m_default;
		private int m_department;

		public string UnitName
		{
			get
			{
				return m_unitName;
			}
		}

		public int Department
		{
			get
			{
				return(m_department);
			}
			set
			{
				m_department = value;
			}
		}

		/// <summary>
		/// Returns the flag passed as a_readOnly in the constructor.
		/// </summary>
		public bool IsDefault()
		{
			return(m_default);
		}
 
		public ATGuid Guid
		{
			get
			{
				return m_guid;
			}
		}

		/// <summary>
		/// The setter replaces the list reference; callers holding the old collection keep seeing
		/// the old values.
		/// </summary>
		public StringCollection Values
		{
			get
			{
				return(m_values);
			}
			set
			{
				m_values = value;
			}
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="a_unitName">Unit-Name</param>
		/// <param name="a_value">Wert</param>
		/// <param name="a_readOnly">ReadOnly?</param>
		/// <param name="a_department">Department-ID</param>
		public ATTemplateUnit(string a_unitName,string a_value,bool a_readOnly, int a_department):
			this(ATGuid.EmptyGuid(),a_unitName,new StringCollection(),a_readOnly, a_department)
		{
			// Runs after the chained constructor has stored the new list, so m_values is never
			// null here.
			m_values.Add(a_value);
		}
	
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="a_unitName">Unit-Name</param>
		/// <param name="a_values">Liste der Werte</param>
		/// <param name="a_readOnly">ReadOnly?</param>
		/// <param name="a_department">Department-ID</param>
		public ATTemplateUnit(string a_unitName,StringCollection a_values,bool a_readOnly, int a_department):
			this(ATGuid.EmptyGuid(),a_unitName,a_values,a_readOnly, a_department)
		{
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="a_guid">Guid des Templates</param>
		/// <param name="a_unitName">Unit-Name</param>
		/// <param name="a_values">Liste der Werte</param>
		/// <param name="a_readOnly">ReadOnly?</param>
		/// <param name="a_department">Department-ID</param>
		public ATTemplateUnit(ATGuid a_guid,string a_unitName,StringCollection a_values,bool a_readOnly, int a_department)
		{
			m_guid = a_guid;
			m_values = a_values;
			m_unitName = a_unitName;
			// The read-only argument is what IsDefault reports.
			m_default = a_readOnly;
			m_department = a_department;
		}
	}
}
