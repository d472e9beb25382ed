namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// A directory or data query: a filter tree of query elements and an optional sort element.
	/// Visitors such as ATDataSetQueryVisitor turn it into the text of their store.
	/// </summary>
	public class ATQuery : IATQueryElement
	{
		#region Private Members

		private IATQueryElement		m_filter;
		private IATQueryElement		m_sorting;

		#endregion

		#region Constructors

		/// <summary>Query with a filter and no sorting</summary>
		public ATQuery (IATQueryElement a_filter) : this (a_filter, null) {}

		/// <summary>Query with a filter and a sort element; either may be null</summary>
		public ATQuery (IATQueryElement a_filter, IATQueryElement a_sorting)
		{
			m_filter = a_filter;
			m_sorting = a_sorting;
		}

		#endregion

		#region Properties

		/// <summary>Root of the filter tree, null for no filter</summary>
		public IATQueryElement Filter { get { return m_filter; } }

		/// <summary>Sort element, null for no sorting</summary>
		public IATQueryElement Sorting { get { return m_sorting; } }

		#endregion

		#region IATQueryElement Members

		/// <summary>Hands the query to the visitor, which then visits filter and sorting</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQuery (this);
		}

		#endregion
	}
}
