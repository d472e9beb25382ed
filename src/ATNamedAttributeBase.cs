using System;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Base of the attributes that register a named item (right, privilege, role holder). The
	/// display name defaults to the name, the description to an empty text.
	/// </summary>
	[Serializable]
	public abstract class ATNamedAttributeBase : Attribute
	{
		private readonly string m_name;
		private string m_displNameStr;
		private string m_descriptionStr = "";

		/// <summary>
		/// Creates the attribute for a_name.
		/// </summary>
		protected ATNamedAttributeBase(string a_name)
		{
			m_name = a_name;
		}

		/// <summary>
		/// The name under which the item is registered.
		/// </summary>
		public string Name
		{
			get { return m_name; }
		}

		/// <summary>
		/// The name shown to the user.
		/// </summary>
		public string DisplNameStr
		{
			get { return m_displNameStr ?? m_name; }
			set { m_displNameStr = value; }
		}

		/// <summary>
		/// The description shown to the user.
		/// </summary>
		public string DescriptionStr
		{
			get { return m_descriptionStr; }
			set { m_descriptionStr = value ?? ""; }
		}
	}
}
