namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Implicit search for an IM address, added by the store to any query.
	/// </summary>
	public class ATQueryElementImAddress : IATQueryElement
	{
		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementImAddress (this);
		}
	}
}
