using System.Collections;
using System;


namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Information ausfüllen.
	/// </summary>
	public class ATRegistrySetValue
	{
		private System.Collections.Hashtable m_units;
		private string m_name;
		private string m_instanceName;
		private ATGuid m_CurrentUserGuid;
		private ATGuid m_ComputerGuid;
		private string m_path;
		private ATGuid m_objectGuid;
		//0 LocalMachine, 1 CurrentUser , 2 UserOnMachine
		private int [] m_departmentIDs = new int[3];

		/// <summary>
		/// Die CurrentUserGuid.
		/// </summary>
		public ATGuid CurrentUserGuid
		{
			get	{ return m_CurrentUserGuid; }
			set { m_CurrentUserGuid = value; }
		}

		/// <summary>
		/// Die ComputerGuid.
		/// </summary>
		public ATGuid ComputerGuid
		{
			get	{ return m_ComputerGuid; }
			set { m_ComputerGuid = value; }
		}

		/// <summary>
		/// Der Instanzname.
		/// </summary>
		public string InstanceName
		{
			get	{ return m_instanceName; }
			set { m_instanceName = value; }
		}
		
		/// <summary>
		/// Der Name.
		/// </summary>
		public string Name
		{
			get	{ return m_name; }
		}

		/// <summary>
		/// Der Pfad.
		/// </summary>
		public string Path
		{
			get	{ return m_path; }
			set	{ m_path = value; }
		}
		/// <summary>
		/// Die ObjektGuid.
		/// </summary>
		public ATGuid ObjectGuid
		{
			get { return m_objectGuid; }
			set { m_objectGuid = value; }
		}

		/// <summary>
		/// Die UnitValues.
		/// </summary>
		public  System.Collections.Hashtable UnitValues
		{
			get	{ return m_units; }
			set {m_units = value; }
		}

		/// <summary>
		/// Gibt den ATRegistryUnitValue zum Namen zurück. Bei einen nicht gefundenen Namen entsteht ein leerer
		/// ATRegistyUnitValue.
		/// </summary>
		/// <param name="a_regSetUnitName">Der Name der Unit.</param>
		/// <returns>den ATRegistryUnitValue zum gefragten Namen , oder einen leeren ATRegistryUnitValue, falls der Name nicht gefunden wurde.</returns>
		public ATRegistryUnitValue GetUnitValue(string a_name)
		{
			// Throws if UnitValues was set to null. The constructors always supply a table.
			if (m_units.ContainsKey(a_name))
			{
				return (ATRegistryUnitValue)m_units[a_name];
			}	
			// The placeholder is not added to the table. Its empty array is what IsUnitInRegistry
			// treats as not stored.
			return new ATRegistryUnitValue(this, a_name, new string[0], ATRegistryDepartments.Department.LocalMachine);
		}

		/// <summary>
		/// Setzt ein ATRegistryUnitValue mit den gegebene Werte.
		/// </summary>
		/// <param name="a_name">Der Name der Unit.</param>
		/// <param name="a_value">Der Wert als String-Array.</param>
		///  <param name="a_department">Der Bereich.</param>
		///  <returns>das ATRegistryUnitvalue.</returns>
		public ATRegistryUnitValue SetUnitValue(string a_name, string [] a_values, ATRegistryDepartments.Department a_department)
		{
			// Replaces any existing value of that name, so the last call wins.
			if (m_units.ContainsKey(a_name) == false)
			{
				m_units.Add(a_name, new ATRegistryUnitValue(this, a_name, a_values, a_department));
			}
			else
			{
				m_units[a_name] = new ATRegistryUnitValue(this, a_name, a_values, a_department);
			}

			return (ATRegistryUnitValue)m_units[a_name];
		}

		/// <summary>
		/// Gibt die DepartmentID zurück.
		/// </summary>
		/// <param name="a_index">Der Index im Departmentarry.</param>
		/// <returns>Die Departmentid.</returns>
		public int GetDepartmentID(int a_index)
		{
			// Valid indices are 0 to 2 only. Any other index throws IndexOutOfRangeException.
			return m_departmentIDs[a_index];
		}

		/// <summary>
		/// Setzt den m_departmentIDs aus der Datenbank.
		/// </summary>
		/// <param name="a_index">Der Index im Currentdepartmentarry.</param>
		/// <param name="a_id">Die ID aus der Datenbank.</param>
		public void SetDepartmentID(int a_index, int a_id)
		{
			m_departmentIDs[a_index] = a_id;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_path">Der Pfad.</param>
		/// <param name="a_name">Der Name.</param>
		public ATRegistrySetValue(string a_path, string a_name): this(ATGuid.EmptyGuid(),a_path, a_name){}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_objectGuid">Die ObjektGuid.</param>
		public ATRegistrySetValue(ATGuid a_objectGuid): this(a_objectGuid, "", ""){}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_objectGuid">Die ObjektGuid.</param>
		/// <param name="a_path">Der Pfad.</param>
		/// <param name="a_name">Der Name.</param>
		public ATRegistrySetValue(ATGuid a_objectGuid, string a_path, string a_name): this(a_objectGuid,a_path, a_name, new Hashtable()){}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_objectGuid">Die ObjektGuid.</param>		
		/// <param name="a_path">Der Pfad.</param>
		/// <param name="a_name">Der Name.</param>
		/// <param name="a_units">Die Units.</param>
		public ATRegistrySetValue(ATGuid a_objectGuid, string a_path, string a_name,System.Collections.Hashtable a_units)
		{			
			m_path = a_path; 
			m_objectGuid = a_objectGuid;
			m_name = a_name;
			m_units = a_units;	
			// The instance name defaults to empty, not null, so arrays and singletons can share
			// one code path.
			m_instanceName = "";
		}
	}
}
