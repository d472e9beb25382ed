using System;

namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Repräsentiert den RegistrySetAttribut des ATRegistrySets.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	public class ATRegistrySetAttribute : Attribute
	{
		/// <summary>
		/// Path segment relative to the parent. For a root set, it is the full path.
		/// </summary>
		private string m_path;
		private string m_name;
		private string m_category;
		private string m_description;
		private string [] m_validChildRegistrySets;
		
		/// <summary>
		/// Die Kategorie.
		/// </summary>
		public string Category
		{
			get
			{
				return m_category;
			}
			set
			{
				m_category = value;
			}
		}

		/// <summary>
		/// Die Beschraibung.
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
		/// Der name des Elements.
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
		/// Gibt alle gültigen Kinder zurück
		/// </summary>
		public string [] ValidChildRegistrySets
		{
			get
			{
				return m_validChildRegistrySets;
			}
			set
			{
				m_validChildRegistrySets = value;
			}
		}

		/// <summary>
		/// Der Pfad im Registry wo sich dieses Element befindet.
		/// </summary>
		public string Path
		{
			get
			{
				return m_path;
			}
			set
			{
				m_path = value;
			}
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_name">Der Name des Elements.</param>
		/// <param name="a_path">Der Pfad im Registry wo sich dieses Element befindet.</param>
		public ATRegistrySetAttribute(string a_name, string a_path):this(a_name, a_path, null)
		{
			// A repeat of the chained constructor's assignments; it has no further effect.
			m_path = a_path;
			m_name = a_name;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_name">Der Name des Elements.</param>
		/// <param name="a_path">Der Pfad im Registry wo sich dieses Element befindet.</param>
		/// <param name="a_validChildRegistrySets">Gibt alle gültigen Kinder zurück</param>
		public ATRegistrySetAttribute(string a_name, string a_path, string [] a_validChildRegistrySets)
		{
			m_path = a_path;
			m_name = a_name;
			m_validChildRegistrySets = a_validChildRegistrySets;		
		}

	}
}
