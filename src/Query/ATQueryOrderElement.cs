namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Sorting of a query by one attribute.
	/// </summary>
	public class ATQueryOrderElement : IATQueryElement
	{
		/// <summary>Direction of the sort</summary>
		public enum enumOrderDirection
		{
			/// <summary>Smallest value first</summary>
			ascending,
			/// <summary>Largest value first</summary>
			descending
		}

		private string m_attribute;
		private enumOrderDirection m_orderDirection;

		/// <summary>Sorts by a_attribute in a_orderDirection</summary>
		public ATQueryOrderElement (string a_attribute, enumOrderDirection a_orderDirection)
		{
			m_attribute = a_attribute;
			m_orderDirection = a_orderDirection;
		}

		/// <summary>Name of the sort attribute</summary>
		public string Attribute { get { return m_attribute; } }

		/// <summary>Direction of the sort</summary>
		public enumOrderDirection OrderDirection { get { return m_orderDirection; } }

		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryOrderElement (this);
		}
	}
}
