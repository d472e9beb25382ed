namespace CALBEREL.Atlas.Query
{
	/// <summary>
	/// Visitor over the elements of an ATQuery; each element calls the method of its own type.
	/// </summary>
	public interface IATQueryVisitor
	{
		/// <summary>Visits the query: its filter, then its sorting</summary>
		void VisitATQuery (ATQuery a_query);
		/// <summary>Visits a sort element</summary>
		void VisitATQueryOrderElement (ATQueryOrderElement a_query);
		/// <summary>Visits a logical AND</summary>
		void VisitATQueryElementAnd (ATQueryElementAnd a_and);
		/// <summary>Visits a logical OR</summary>
		void VisitATQueryElementOr (ATQueryElementOr a_or);
		/// <summary>Visits a negation</summary>
		void VisitATQueryElementNot (ATQueryElementNot a_not);
		/// <summary>Visits a comparison "="</summary>
		void VisitATQueryElementEqual (ATQueryElementEqual a_equal);
		/// <summary>Visits a comparison "&lt;&gt;"</summary>
		void VisitATQueryElementUnequal (ATQueryElementUnequal a_unequal);
		/// <summary>Visits a comparison "&lt;"</summary>
		void VisitATQueryElementLess (ATQueryElementLess a_less);
		/// <summary>Visits a comparison "&lt;="</summary>
		void VisitATQueryElementLessOrEqual (ATQueryElementLessOrEqual a_lessOrEqual);
		/// <summary>Visits a comparison "&gt;"</summary>
		void VisitATQueryElementGreater (ATQueryElementGreater a_greater);
		/// <summary>Visits a comparison "&gt;="</summary>
		void VisitATQueryElementGreaterOrEqual (ATQueryElementGreaterOrEqual a_greaterOrEqual);
		/// <summary>Visits a test for a value</summary>
		void VisitATQueryElementPresent (ATQueryElementPresent a_present);
		/// <summary>Visits a substring match</summary>
		void VisitATQueryElementSubstring (ATQueryElementSubstring a_substring);
		/// <summary>Visits a document reference test</summary>
		void VisitATQueryElementHasDocumentReference (ATQueryElementHasDocumentReference a_docRef);
		/// <summary>Visits a own document reference test</summary>
		void VisitATQueryElementHasOwnDocumentReference (ATQueryElementHasOwnDocumentReference a_docRef);
		/// <summary>Visits a full text search</summary>
		void VisitATQueryElementFullTextSearch (ATQueryElementFullTextSearch a_fullTextSearch);
		/// <summary>Visits a phone number search</summary>
		void VisitATQueryElementPhoneNumber (ATQueryElementPhoneNumber a_phoneNumber);
		/// <summary>Visits a SIP address search</summary>
		void VisitATQueryElementSipAddress (ATQueryElementSipAddress a_sipAddress);
		/// <summary>Visits a XMPP address search</summary>
		void VisitATQueryElementXmppAddress (ATQueryElementXmppAddress a_xmppAddress);
		/// <summary>Visits a e-mail address search</summary>
		void VisitATQueryElementEmailAddress (ATQueryElementEmailAddress a_emailAddress);
		/// <summary>Visits a IM address search</summary>
		void VisitATQueryElementImAddress (ATQueryElementImAddress a_imAddress);
	}
}
