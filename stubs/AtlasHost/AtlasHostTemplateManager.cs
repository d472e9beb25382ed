// Stand-in of the Atlas server's template manager module (IATTemplateManager), served as
// ATLoaderServices.ObjectNameTemplateManager. It keeps the templates in memory by guid; the
// templates belong to the process, as the server's do, because AtlasSrv keeps the first template
// manager it is handed. Only the members that the jobs call are declared here; the others throw
// NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;

using CALBEREL.Atlas.Template;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Template manager stand-in: the templates by guid, with the container each was created in.
	/// </summary>
	public class AtlasHostTemplateManager : AtlasHostStandIn
	{
		private static readonly object m_lock = new object();
		private static readonly Dictionary<ATGuid, ATTemplate> m_templates = new Dictionary<ATGuid, ATTemplate>();
		private static readonly Dictionary<ATGuid, ATGuid> m_containers = new Dictionary<ATGuid, ATGuid>();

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

		/// <summary>
		/// The container the template a_templateGuid was created or saved in; null if none.
		/// </summary>
		public static ATGuid GetContainer(ATGuid a_templateGuid)
		{
			lock (m_lock)
				return m_containers.TryGetValue(a_templateGuid, out ATGuid l_container) ? l_container : null;
		}

		#region IATTemplateManager members called by the jobs

		/// <summary>
		/// The templates whose guid, name or category (a_queryParm) is a_filtervalue; All gives
		/// every template.
		/// </summary>
		public ArrayList Query(ATTemplateQueryParam a_queryParm, string a_filtervalue)
		{
			ArrayList l_result = new ArrayList();
			lock (m_lock)
			{
				foreach (ATTemplate l_template in m_templates.Values)
				{
					switch (a_queryParm)
					{
						case ATTemplateQueryParam.Guid:
							if (l_template.Guid.ToString().Equals(a_filtervalue, StringComparison.OrdinalIgnoreCase))
								l_result.Add(l_template);
							break;
						case ATTemplateQueryParam.Name:
							if (l_template.Name == a_filtervalue)
								l_result.Add(l_template);
							break;
						case ATTemplateQueryParam.Category:
							if (l_template.Category == a_filtervalue)
								l_result.Add(l_template);
							break;
						case ATTemplateQueryParam.All:
							l_result.Add(l_template);
							break;
						default:
							throw new NotSupportedException(a_queryParm.ToString());
					}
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
		/// Stores a new template in the container aContainer.
		/// </summary>
		public ATGuid TemplateCreate(ATTemplate aTemplate, ATGuid aContainer)
		{
			if (aTemplate == null)
				throw new ArgumentNullException(nameof(aTemplate));
			lock (m_lock)
			{
				if (aTemplate.Guid == null || aTemplate.Guid.IsEmptyGuid)
					aTemplate.Guid = ATGuid.NewGuid();
				if (m_templates.ContainsKey(aTemplate.Guid))
					throw new ArgumentException("Template " + aTemplate.Guid + " exists", nameof(aTemplate));
				m_templates[aTemplate.Guid] = aTemplate;
				m_containers[aTemplate.Guid] = aContainer;
				return aTemplate.Guid;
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
		/// Replaces a stored template, in the container aContainer.
		/// </summary>
		public ATGuid TemplateSave(ATTemplate aTemplate, ATGuid aContainer)
		{
			if (aTemplate == null)
				throw new ArgumentNullException(nameof(aTemplate));
			lock (m_lock)
			{
				if (aTemplate.Guid == null || !m_templates.ContainsKey(aTemplate.Guid))
					throw new ArgumentException("Unknown template " + aTemplate.Guid, nameof(aTemplate));
				m_templates[aTemplate.Guid] = aTemplate;
				m_containers[aTemplate.Guid] = aContainer;
				return aTemplate.Guid;
			}
		}

		#endregion
	}
}
