using System;

namespace CALBEREL.Atlas.Template
{
	/// <summary>
	/// Ein Template: a named set of template units in a category, stored by the template manager
	/// under its guid.
	/// </summary>
	[Serializable]
	public class ATTemplate
	{
		private ATGuid m_guid;
		private ATTemplateUnitCollection m_units;
		private string m_name;
		private string m_description;
		private string m_category;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="a_guid">Guid des Templates (empty for a template not yet created)</param>
		/// <param name="a_units">Units des Templates</param>
		public ATTemplate(ATGuid a_guid, ATTemplateUnitCollection a_units)
		{
			m_guid = a_guid;
			m_units = a_units;
		}

		/// <summary>
		/// Guid des Templates; the template manager sets it when it creates the template.
		/// </summary>
		public ATGuid Guid
		{
			get { return m_guid; }
			set { m_guid = value; }
		}

		/// <summary>
		/// Units des Templates
		/// </summary>
		public ATTemplateUnitCollection Units
		{
			get { return m_units; }
		}

		/// <summary>
		/// Name des Templates
		/// </summary>
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
		/// Beschreibung
		/// </summary>
		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		/// <summary>
		/// Kategorie, e.g. "Settings." plus the name of a user settings class.
		/// </summary>
		public string Category
		{
			get { return m_category; }
			set { m_category = value; }
		}
	}
}
