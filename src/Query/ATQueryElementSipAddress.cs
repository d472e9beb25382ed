namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Implicit search for a SIP address, added by the store to any query.
	/// </summary>
	public class ATQueryElementSipAddress : IATQueryElement
	{
		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementSipAddress (this);
		}
	}
}
