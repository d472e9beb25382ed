namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// A node of an ATQuery: it passes itself to the matching Visit method of the visitor.
	/// </summary>
	public interface IATQueryElement
	{
		void ReceiveVisitor (IATQueryVisitor a_visitor);
	}
}
