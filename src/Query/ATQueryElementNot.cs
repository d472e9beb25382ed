namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Logical negation of its operand.
	/// </summary>
	public class ATQueryElementNot : IATQueryElement
	{
		private IATQueryElement m_operand;

		/// <summary>Negates a_operand</summary>
		public ATQueryElementNot (IATQueryElement a_operand)
		{
			m_operand = a_operand;
		}

		/// <summary>The negated element</summary>
		public IATQueryElement Operand { get { return m_operand; } }

		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementNot (this);
		}
	}
}
