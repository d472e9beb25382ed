namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Implicit search for an XMPP address, added by the store to any query.
	/// </summary>
	public class ATQueryElementXmppAddress : IATQueryElement
	{
		private string m_value;

		/// <summary>Searches for a_value</summary>
		public ATQueryElementXmppAddress (string a_value)
		{
			m_value = a_value;
		}

		/// <summary>The searched value</summary>
		public string Value { get { return m_value; } }

		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementXmppAddress (this);
		}
	}
}
