namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// True where the attribute holds a value.
	/// </summary>
	public class ATQueryElementPresent : IATQueryElement
	{
		private string m_attribute;

		/// <summary>Tests a_attribute for a value</summary>
		public ATQueryElementPresent (string a_attribute)
		{
			m_attribute = a_attribute;
		}

		/// <summary>Name of the tested attribute</summary>
		public string Attribute { get { return m_attribute; } }

		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementPresent (this);
		}
	}
}
