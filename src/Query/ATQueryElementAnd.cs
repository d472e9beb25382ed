using System.Collections.Generic;

namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Logical AND of its operands.
	/// </summary>
	public class ATQueryElementAnd : IATQueryElement
	{
		private List<IATQueryElement> m_operands;

		/// <summary>Combines the given operands</summary>
		public ATQueryElementAnd (params IATQueryElement[] a_operands)
		{
			m_operands = new List<IATQueryElement> (a_operands);
		}

		/// <summary>The combined operands in their order</summary>
		public IList<IATQueryElement> Operands { get { return m_operands; } }

		/// <summary>Hands the element to the visitor</summary>
		public void ReceiveVisitor (IATQueryVisitor a_visitor)
		{
			a_visitor.VisitATQueryElementAnd (this);
		}
	}
}
