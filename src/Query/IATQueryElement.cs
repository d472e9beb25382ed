namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// A node of an ATQuery: it passes itself to the matching Visit method of the visitor.
	/// </summary>
	public interface IATQueryElement
	{
		/// <summary>Calls the Visit method of a_visitor that belongs to the type of this element</summary>
		void ReceiveVisitor (IATQueryVisitor a_visitor);
	}
}
