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
		/// The templates whose guid is a_filtervalue; the jobs query by guid only.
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
						l_result.Add(l_template);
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
		/// Stores a new template; the in-memory store keeps no containers.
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
		/// Replaces a stored template; the in-memory store keeps no containers.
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
				return aTemplate.Guid;
			}
		}

		#endregion
	}
}
