namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Condition that is true where the object refers to a document.
	/// </summary>
	public class ATQueryElementHasDocumentReference : IATQueryElement
	{
		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementHasDocumentReference (this);
		}
	}
}
