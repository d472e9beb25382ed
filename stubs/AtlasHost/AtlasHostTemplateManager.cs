// Stand-in of the Atlas server's template manager module (IATTemplateManager), served as
// ATLoaderServices.ObjectNameTemplateManager. It keeps copies of the templates in memory by guid
// and hands out copies, as a store does; the templates belong to the process, as the server's do,
// because AtlasSrv keeps the first template manager it is handed. The templates hold for every
// user. Only the members that the jobs call are declared here; the others throw
// NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;

using CALBEREL.Atlas.Registry;
using CALBEREL.Atlas.Template;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Template manager stand-in: the templates by guid.
	/// </summary>
	public class AtlasHostTemplateManager : AtlasHostStandIn
	{
		private static readonly object m_lock = new object();
		private static readonly Dictionary<ATGuid, ATTemplate> m_templates = new Dictionary<ATGuid, ATTemplate>();

		/// <summary>
		/// Creates the stand-in; Interface is what the server hands out.
		/// </summary>
		public AtlasHostTemplateManager()
			: base(typeof(IATTemplateManager))
		{
		}

		/// <summary>
		/// The template manager as AtlasSrv sees it.
		/// </summary>
		public IATTemplateManager Interface
		{
			get { return (IATTemplateManager)GetTransparentProxy(); }
		}

		#region IATTemplateManager members called by the jobs

		/// <summary>
		/// Copies of the templates whose guid is a_filtervalue; the jobs query by guid only.
		/// </summary>
		public ArrayList Query(ATTemplateQueryParam a_queryParm, string a_filtervalue)
		{
			if (a_queryParm != ATTemplateQueryParam.Guid)
				throw new NotSupportedException(a_queryParm.ToString());
			ArrayList l_result = new ArrayList();
			lock (m_lock)
			{
				foreach (ATTemplate l_template in m_templates.Values)
				{
					if (l_template.Guid.ToString().Equals(a_filtervalue, StringComparison.OrdinalIgnoreCase))
						l_result.Add(Copy(l_template));
				}
			}
			return l_result;
		}

		/// <summary>
		/// Stores a new template; one with an empty guid gets a new guid.
		/// </summary>
		public ATGuid TemplateCreate(ATTemplate aTemplate)
		{
			return TemplateCreate(aTemplate, null);
		}

		/// <summary>
		/// Stores a copy of a new template; the in-memory store keeps no containers.
		/// </summary>
		public ATGuid TemplateCreate(ATTemplate aTemplate, ATGuid aContainer)
		{
			if (aTemplate == null)
				throw new ArgumentNullException(nameof(aTemplate));
			ATTemplate l_template = Copy(aTemplate);
			lock (m_lock)
			{
				if (l_template.Guid == null || l_template.Guid.IsEmptyGuid)
					l_template.Guid = ATGuid.NewGuid();
				if (m_templates.ContainsKey(l_template.Guid))
					throw new ArgumentException("Template " + l_template.Guid + " exists", nameof(aTemplate));
				m_templates[l_template.Guid] = l_template;
				return l_template.Guid;
			}
		}

		/// <summary>
		/// Replaces a stored template.
		/// </summary>
		public ATGuid TemplateSave(ATTemplate aTemplate)
		{
			return TemplateSave(aTemplate, null);
		}

		/// <summary>
		/// Replaces a stored template by a copy of aTemplate; the in-memory store keeps no containers.
		/// </summary>
		public ATGuid TemplateSave(ATTemplate aTemplate, ATGuid aContainer)
		{
			if (aTemplate == null)
				throw new ArgumentNullException(nameof(aTemplate));
			lock (m_lock)
			{
				if (aTemplate.Guid == null || !m_templates.ContainsKey(aTemplate.Guid))
					throw new ArgumentException("Unknown template " + aTemplate.Guid, nameof(aTemplate));
				m_templates[aTemplate.Guid] = Copy(aTemplate);
				return aTemplate.Guid;
			}
		}

		/// <summary>
		/// An entry for each template of the category a_templateCategory that defines units below
		/// a_path.
		/// </summary>
		public ArrayList GetTemplates(ATGuid a_userGuid, string a_path, string a_instanceName, string a_templateCategory)
		{
			ArrayList l_result = new ArrayList();
			lock (m_lock)
			{
				foreach (ATTemplate l_template in m_templates.Values)
				{
					if (l_template.Category == a_templateCategory && l_template.Units.QueryLeftMatch(a_path + "/").Count > 0)
						l_result.Add(new ATTemplateListEntry(a_path, l_template.Name, a_instanceName));
				}
			}
			return l_result;
		}

		/// <summary>
		/// The values of the unit a_unitName in the first template of the category
		/// a_templateCategory that defines it, and whether that template makes the unit read-only;
		/// null where no template defines it. The stand-in's templates fix no department.
		/// </summary>
		public string[] GetTemplateUnitValues(ATGuid a_userGuid, string a_unitName, string a_instanceName, ATRegistryDepartments.Department a_department, string a_templateCategory, ref bool a_fixDepartment, ref bool a_readOnly)
		{
			lock (m_lock)
			{
				foreach (ATTemplate l_template in m_templates.Values)
				{
					ATTemplateUnit l_unit = l_template.Category == a_templateCategory ? l_template.Units[a_unitName] : null;
					if (l_unit != null && l_unit.Values != null)
					{
						a_readOnly = l_unit.IsDefault();
						string[] l_values = new string[l_unit.Values.Count];
						l_unit.Values.CopyTo(l_values, 0);
						return l_values;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// True where a template defines the unit at the path of an entry of a_unitList.
		/// </summary>
		public bool IsAnyTemplateUnitExists(ArrayList a_unitList)
		{
			lock (m_lock)
			{
				foreach (ATTemplateListEntry l_entry in a_unitList)
				{
					foreach (ATTemplate l_template in m_templates.Values)
					{
						if (l_template.Units[l_entry.Path] != null)
							return true;
					}
				}
			}
			return false;
		}

		#endregion
	}
}
