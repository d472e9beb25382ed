namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Implicit search for a full text search, added by the store to any query.
	/// </summary>
	public class ATQueryElementFullTextSearch : IATQueryElement
	{
		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementFullTextSearch (this);
		}
	}
}
