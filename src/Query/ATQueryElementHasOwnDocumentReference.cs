namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Condition that is true where the object refers to a document of its own.
	/// </summary>
	public class ATQueryElementHasOwnDocumentReference : IATQueryElement
	{
		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementHasOwnDocumentReference (this);
		}
	}
}
