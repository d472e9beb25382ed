namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Substring match of an attribute: the value starts with Initial, holds the Middle parts in
	/// their order and ends with Final; each part may be null.
	/// </summary>
	public class ATQueryElementSubstring : IATQueryElement
	{
		private string m_attribute;
		private string m_initial;
		private string[] m_middle;
		private string m_final;

		/// <summary>Matches a_attribute against the given parts</summary>
		public ATQueryElementSubstring (string a_attribute, string a_initial, string[] a_middle, string a_final)
		{
			m_attribute = a_attribute;
			m_initial = a_initial;
			m_middle = a_middle;
			m_final = a_final;
		}

		/// <summary>Name of the matched attribute</summary>
		public string Attribute { get { return m_attribute; } }

		/// <summary>Start of the value, or null</summary>
		public string Initial { get { return m_initial; } }

		/// <summary>Parts inside the value, or null</summary>
		public string[] Middle { get { return m_middle; } }

		/// <summary>End of the value, or null</summary>
		public string Final { get { return m_final; } }

		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementSubstring (this);
		}
	}
}
