using System;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>The name and values of  a directory property.</summary>
	public class ATDirectoryProperty
	{
		#region Data Members

		private string			m_name;
		private string			m_type;
		private ATDirectoryValue	m_values;

		#endregion

		#region Constructors

		/// <summary>Default constructor</summary>
		public ATDirectoryProperty() {}

		/// <summary>Constructor to create a property</summary>
		public ATDirectoryProperty(string a_name, string a_type)
		{
			m_name = a_name;
			m_type = a_type;
			m_values = new ATDirectoryValue();
		}

		/// <summary>Constructor to create a property</summary>
		public ATDirectoryProperty(string a_name)
		{
			//Property is newly created, so we set the type 'string' (but it may hold more than one value!), 
			//because NEM doesn;t need to know the type
			m_name = a_name;
			// Properties made from a name alone are always typed "string", even when they hold
			// several values.
			m_type = "string";
			m_values = new ATDirectoryValue();
		}
		#endregion

		#region Properties

		/// <summary>The name of a directory property.</summary>
		public string Name
		{
			get { return m_name; }
			// The setter ignores its value; the name is fixed by the constructor, which also keeps
			// the dictionary key in step.
			set {}
		}

		/// <summary>This property contains the values that are associated with this directory property.</summary>
		public ATDirectoryValue Values
		{
			get { return m_values; }
			set { m_values = value; }
		}

		/// <summary>This property holds the type of this directory property.</summary>
		public string Type
		{
			get { return m_type; }
			// The setter ignores its value; the type is fixed by the constructor.
			set {}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Compares name, type and values of two directory properties
		/// </summary>
		public override bool Equals (object a_obj)
		{
			// A non-null argument of another type returns false.
			ATDirectoryProperty compare = a_obj as ATDirectoryProperty;
			if ((object) compare == null)
				return false;

			if (m_name != compare.m_name)
				return false;

			if (m_type != compare.m_type)
				return false;

			// Uses the ATDirectoryValue operator, which compares value lists element by element
			// and in order.
			if (m_values != compare.m_values)
				return false;

			return true;
		}

		public static bool operator == (ATDirectoryProperty a_obj1, ATDirectoryProperty a_obj2)
		{
			if ((object) a_obj1 == null)
			{
				if ((object) a_obj2 == null)
					return true;
				else
					return false;
			}
			else
				return a_obj1.Equals (a_obj2);
		}

		public static bool operator != (ATDirectoryProperty a_obj1, ATDirectoryProperty a_obj2)
		{
			if ((object) a_obj1 == null)
			{
				if ((object) a_obj2 != null)
					return true;
				else
					return false;
			}
			else
				return !a_obj1.Equals (a_obj2);
		}

		public override int GetHashCode ()
		{
			// Hash is reference based while Equals compares content, so equal properties can hash
			// differently; do not use them as hash keys.
			return base.GetHashCode ();
		}

		#endregion
	}
}
