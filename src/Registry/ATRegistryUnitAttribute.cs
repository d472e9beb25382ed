using System;


namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Das Attribut einer Unit, definiert den Namen der Unit, ob die definition "READONLY" gültig ist und den Gültigkeitsbereich.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple=false)]
		public class ATRegistryUnitAttribute:Attribute
	{
		/// <summary>
		/// Attribute instances are mutated by ATRegistrySet at runtime. Values set in the
		/// declaration are only the starting state.
		/// </summary>
		private bool	 m_readonly;
		private bool	m_departmentFix;
		private ATRegistryDepartments.Department		m_department;
		private string	m_description;
		/// <summary>
		/// Null unless it is set in the declaration. A null default makes SetMemberValue leave the
		/// field unchanged.
		/// </summary>
		protected string[] m_defaultValue;
		private string	m_name;

		/// <summary>
		/// Beschreibt ob die Unit schreibgeschützt ist oder nicht.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return m_readonly;
			}
			set
			{
				m_readonly = value;
			}
		}

		/// <summary>
		/// Beschreibt ob die Abteilung geändert werden darf.
		/// </summary>
		public bool DepartmentFix
		{
			get
			{
				return m_departmentFix;
			}
			set
			{
				m_departmentFix = value;
			}
		}
		/// <summary>
		/// Beschreibt den Gültigkeitsbereich der Unit.
		/// </summary>
		public ATRegistryDepartments.Department Department
		{
			get
			{
				return m_department;
			}
			set
			{
				m_department = value;
			}
		}

		/// <summary>
		/// Beinhaltet die Beschreibung zur Unit.
		/// </summary>
		public string Description
		{
			get
			{
				return m_description;
			}
			set
			{
				m_description = value;
			}
		}

		/// <summary>
		/// Beinhaltet den Defaultwert der Unit.
		/// </summary>
		public string[] DefaultValue
		{
			get
			{
				return m_defaultValue;
			}
			set
			{
				m_defaultValue = value;
			}
		}
		/// <summary>
		/// Beinhaltet den Namen der Unit.
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}


		/// <summary>
		/// Der Konstruktor.
		/// </summary>
		/// <param name="a_name">Der Name der Unit.</param>
		/// <param name="a_department">Der Bereich.</param>
		public ATRegistryUnitAttribute(string a_name, ATRegistryDepartments.Department a_department)
		{
			m_departmentFix = false;
			m_readonly = false;
			m_name = a_name;
			m_department = a_department;
		}
	}
}
