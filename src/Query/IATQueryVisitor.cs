namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Visitor over the elements of an ATQuery; each element calls the method of its own type.
	/// </summary>
	public interface IATQueryVisitor
	{
		void VisitATQuery (ATQuery a_query);
		void VisitATQueryOrderElement (ATQueryOrderElement a_query);
		void VisitATQueryElementAnd (ATQueryElementAnd a_and);
		void VisitATQueryElementOr (ATQueryElementOr a_or);
		void VisitATQueryElementNot (ATQueryElementNot a_not);
		void VisitATQueryElementEqual (ATQueryElementEqual a_equal);
		void VisitATQueryElementUnequal (ATQueryElementUnequal a_unequal);
		void VisitATQueryElementLess (ATQueryElementLess a_less);
		void VisitATQueryElementLessOrEqual (ATQueryElementLessOrEqual a_lessOrEqual);
		void VisitATQueryElementGreater (ATQueryElementGreater a_greater);
		void VisitATQueryElementGreaterOrEqual (ATQueryElementGreaterOrEqual a_greaterOrEqual);
		void VisitATQueryElementPresent (ATQueryElementPresent a_present);
		void VisitATQueryElementSubstring (ATQueryElementSubstring a_substring);
		void VisitATQueryElementHasDocumentReference (ATQueryElementHasDocumentReference a_docRef);
		void VisitATQueryElementHasOwnDocumentReference (ATQueryElementHasOwnDocumentReference a_docRef);
		void VisitATQueryElementFullTextSearch (ATQueryElementFullTextSearch a_fullTextSearch);
		void VisitATQueryElementPhoneNumber (ATQueryElementPhoneNumber a_phoneNumber);
		void VisitATQueryElementSipAddress (ATQueryElementSipAddress a_sipAddress);
		void VisitATQueryElementXmppAddress (ATQueryElementXmppAddress a_xmppAddress);
		void VisitATQueryElementEmailAddress (ATQueryElementEmailAddress a_emailAddress);
		void VisitATQueryElementImAddress (ATQueryElementImAddress a_imAddress);
	}
}
