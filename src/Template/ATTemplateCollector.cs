using System;

namespace CALBEREL.Atlas.Template
{
	/// <summary>
	/// The templates of one parent object, as the template manager keeps them for the parent.
	/// </summary>
	[Serializable]
	public class ATTemplateCollector
	{
	}
}
