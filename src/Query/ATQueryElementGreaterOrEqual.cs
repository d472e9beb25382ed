namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Comparison ">=" of an attribute with a value.
	/// </summary>
	public class ATQueryElementGreaterOrEqual : IATQueryElement
	{
		private string m_attribute;
		private object m_value;

		/// <summary>Compares a_attribute with a_value</summary>
		public ATQueryElementGreaterOrEqual (string a_attribute, object a_value)
		{
			m_attribute = a_attribute;
			m_value = a_value;
		}

		/// <summary>Name of the compared attribute</summary>
		public string Attribute { get { return m_attribute; } }

		/// <summary>Value compared with, may be null</summary>
		public object Value { get { return m_value; } }

		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementGreaterOrEqual (this);
		}
	}
}
