using System;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Named attribute that also carries a fixed identifier (well-known users, groups, roles).
	/// </summary>
	[Serializable]
	public abstract class ATNamedGuidAttributeBase : ATNamedAttributeBase
	{
		private readonly ATGuid m_id;

		/// <summary>
		/// Creates the attribute for a_name with the guid written in a_sGuid.
		/// </summary>
		protected ATNamedGuidAttributeBase(string a_name, string a_sGuid)
			: base(a_name)
		{
			m_id = new ATGuid(a_sGuid);
		}

		/// <summary>
		/// The fixed identifier.
		/// </summary>
		public ATGuid Id
		{
			get { return m_id; }
		}
	}
}
