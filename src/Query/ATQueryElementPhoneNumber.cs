namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Implicit search for a phone number, added by the store to any query.
	/// </summary>
	public class ATQueryElementPhoneNumber : IATQueryElement
	{
		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementPhoneNumber (this);
		}
	}
}
