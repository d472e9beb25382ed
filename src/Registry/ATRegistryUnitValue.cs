using System;


namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// ATRegistryUnitValue repräsentiert die Instanz einer Unit in Registry für ein ATRegistrySet.
	/// </summary>
	public class ATRegistryUnitValue
	{
		private ATRegistrySetValue m_parentRegistrySet;
		private ATRegistryDepartments.Department m_department;
		private string m_name;
		private string[] m_values;

		/// <summary>
		/// Gibt dem Departemnt zurück.
		/// </summary>
		public ATRegistryDepartments.Department Department
		{
			get	{ return m_department; }
			set	{ m_department = value; }
		}

		/// <summary>
		/// Die Namen.
		/// </summary>
		public string Name
		{
			get	{ return m_name; }
		}

		/// <summary>
		/// Gibt der Inhalt dieser Unit als String-Array zurück.
		/// </summary>
		public string[] Values
		{
			get
			{
				return m_values;
			}
		}
		/// <summary>
		/// Gibt die ID des Bereiches an der diese Unit definiert ist zurück.
		/// </summary>
		public int GetDepartmentID()
		{
			// Goes through the enum name to get the array index. NotDefined makes GetEnumID throw.
			return m_parentRegistrySet.GetDepartmentID(ATRegistryDepartments.GetEnumID(m_department.ToString()));
		}

		/// <summary>
		/// Gibt der Gültigkeitsbereich zurück.
		/// </summary>
		/// <param name="a_userGuid">Die userGuid.</param>
		/// <param name="a_computerGuid">Die computerGuid.</param>
		/// <returns>den Gültigkeitsbereich als Enum-Geltungsbereich ATRegisteryDepartment.</returns>
		public ATRegistryDepartments.Department GetDepartmentType(string a_userGuid, string a_computerGuid)
		{
			// A user together with a computer gives UserOnMachine, and a user alone gives
			// CurrentUser. Everything else, including a computer without a user, falls back to
			// LocalMachine. Null arguments throw.
			if (a_userGuid.Length > 0 &&	a_computerGuid.Length > 0 )
			{
				return ATRegistryDepartments.Department.UserOnMachine;
			}
			else if (a_userGuid.Length > 0)
			{
				return ATRegistryDepartments.Department.CurrentUser;
			}
			return ATRegistryDepartments.Department.LocalMachine;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_parentRegistrySet">Referenzverweis auf die Ursprungsklasse.</param>
		/// <param name="a_name">Der Name.</param>
		/// <param name="a_values">Das Value.</param>
		/// <param name="a_department">Der Bereich.</param>
		public ATRegistryUnitValue(ATRegistrySetValue a_parentRegistrySet, string a_name, string[] a_values, ATRegistryDepartments.Department a_department)
		{
			// The array is stored as given, not copied. A null array is kept as null.
			m_values = a_values;
			m_name = a_name;
			m_parentRegistrySet = a_parentRegistrySet;
			m_department = a_department;
		}
	}
}
