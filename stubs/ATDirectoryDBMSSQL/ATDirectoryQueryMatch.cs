// Part of the stand-in of the SQL Server directory store: decides whether the properties of one
// in-memory entry match the filter of an ATQuery, as the store's WHERE clause would. Values compare
// without case; numbers and times compare as such. Element kinds that the directory store does not
// answer throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

using CALBEREL.Atlas.Query;

namespace CALBEREL.Atlas.Directory.MSSQL
{
	/// <summary>
	/// Evaluates a query filter against the properties of one entry.
	/// </summary>
	internal class ATDirectoryQueryMatch : IATQueryVisitor
	{
		private readonly Dictionary<string, ATDirectoryProperty> m_properties;
		private bool m_result;

		private ATDirectoryQueryMatch(Dictionary<string, ATDirectoryProperty> a_properties)
		{
			m_properties = a_properties;
		}

		/// <summary>
		/// True where the entry with a_properties matches a_filter.
		/// </summary>
		public static bool Matches(IATQueryElement a_filter, Dictionary<string, ATDirectoryProperty> a_properties)
		{
			return new ATDirectoryQueryMatch(a_properties).Evaluate(a_filter);
		}

		private bool Evaluate(IATQueryElement a_element)
		{
			a_element.ReceiveVisitor(this);
			return m_result;
		}

		private IEnumerable<string> Values(string a_attribute)
		{
			if (a_attribute != null && m_properties.TryGetValue(a_attribute, out ATDirectoryProperty property) && property != null)
			{
				foreach (string value in property.Values)
				{
					if (value != null)
						yield return value;
				}
			}
		}

		/// <summary>
		/// True where one value of the attribute compares with a_value as a_test says; a null
		/// a_value stands for a missing or empty value.
		/// </summary>
		private bool Compare(string a_attribute, object a_value, Func<int, bool> a_test)
		{
			bool any = false;
			foreach (string stored in Values(a_attribute))
			{
				if (stored.Length > 0)
					any = true;
				if (a_value != null && a_test(CompareValues(stored, a_value)))
					return true;
			}
			return a_value == null && !any && a_test(0);
		}

		private static int CompareValues(string a_stored, object a_value)
		{
			if (a_value is DateTime time && DateTime.TryParse(a_stored, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime storedTime))
				return storedTime.CompareTo(time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : time);
			if (a_value is IConvertible && !(a_value is string) && !(a_value is DateTime)
				&& Double.TryParse(a_stored, NumberStyles.Any, CultureInfo.InvariantCulture, out double storedNumber))
				return storedNumber.CompareTo(Convert.ToDouble(a_value, CultureInfo.InvariantCulture));
			string text = Convert.ToString(a_value, CultureInfo.InvariantCulture);
			return String.Compare(a_stored, text, StringComparison.OrdinalIgnoreCase);
		}

		#region IATQueryVisitor Members

		public void VisitATQuery(ATQuery a_query)
		{
			m_result = a_query.Filter == null || Evaluate(a_query.Filter);
		}

		public void VisitATQueryOrderElement(ATQueryOrderElement a_query)
		{
			m_result = true;
		}

		public void VisitATQueryElementAnd(ATQueryElementAnd a_and)
		{
			bool result = true;
			foreach (IATQueryElement operand in a_and.Operands)
			{
				if (!Evaluate(operand))
				{
					result = false;
					break;
				}
			}
			m_result = result;
		}

		public void VisitATQueryElementOr(ATQueryElementOr a_or)
		{
			bool result = false;
			foreach (IATQueryElement operand in a_or.Operands)
			{
				if (Evaluate(operand))
				{
					result = true;
					break;
				}
			}
			m_result = result;
		}

		public void VisitATQueryElementNot(ATQueryElementNot a_not)
		{
			m_result = !Evaluate(a_not.Operand);
		}

		public void VisitATQueryElementEqual(ATQueryElementEqual a_equal)
		{
			m_result = Compare(a_equal.Attribute, a_equal.Value, c => c == 0);
		}

		public void VisitATQueryElementUnequal(ATQueryElementUnequal a_unequal)
		{
			m_result = !Compare(a_unequal.Attribute, a_unequal.Value, c => c == 0);
		}

		public void VisitATQueryElementLess(ATQueryElementLess a_less)
		{
			m_result = Compare(a_less.Attribute, a_less.Value, c => c < 0);
		}

		public void VisitATQueryElementLessOrEqual(ATQueryElementLessOrEqual a_lessOrEqual)
		{
			m_result = Compare(a_lessOrEqual.Attribute, a_lessOrEqual.Value, c => c <= 0);
		}

		public void VisitATQueryElementGreater(ATQueryElementGreater a_greater)
		{
			m_result = Compare(a_greater.Attribute, a_greater.Value, c => c > 0);
		}

		public void VisitATQueryElementGreaterOrEqual(ATQueryElementGreaterOrEqual a_greaterOrEqual)
		{
			m_result = Compare(a_greaterOrEqual.Attribute, a_greaterOrEqual.Value, c => c >= 0);
		}

		public void VisitATQueryElementPresent(ATQueryElementPresent a_present)
		{
			bool result = false;
			foreach (string value in Values(a_present.Attribute))
			{
				if (value.Length > 0)
				{
					result = true;
					break;
				}
			}
			m_result = result;
		}

		public void VisitATQueryElementSubstring(ATQueryElementSubstring a_substring)
		{
			string pattern = "^";
			if (!String.IsNullOrEmpty(a_substring.Initial))
				pattern += Regex.Escape(a_substring.Initial);
			pattern += ".*";
			if (a_substring.Middle != null)
			{
				foreach (string middle in a_substring.Middle)
				{
					if (!String.IsNullOrEmpty(middle))
						pattern += Regex.Escape(middle) + ".*";
				}
			}
			if (!String.IsNullOrEmpty(a_substring.Final))
				pattern += Regex.Escape(a_substring.Final);
			pattern += "$";

			bool result = false;
			foreach (string value in Values(a_substring.Attribute))
			{
				if (Regex.IsMatch(value, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline))
				{
					result = true;
					break;
				}
			}
			m_result = result;
		}

		public void VisitATQueryElementHasDocumentReference(ATQueryElementHasDocumentReference a_docRef)
		{
			throw new NotSupportedException();
		}

		public void VisitATQueryElementHasOwnDocumentReference(ATQueryElementHasOwnDocumentReference a_docRef)
		{
			throw new NotSupportedException();
		}

		public void VisitATQueryElementFullTextSearch(ATQueryElementFullTextSearch a_fullTextSearch)
		{
			throw new NotSupportedException();
		}

		public void VisitATQueryElementPhoneNumber(ATQueryElementPhoneNumber a_phoneNumber)
		{
			throw new NotSupportedException();
		}

		public void VisitATQueryElementSipAddress(ATQueryElementSipAddress a_sipAddress)
		{
			throw new NotSupportedException();
		}

		public void VisitATQueryElementXmppAddress(ATQueryElementXmppAddress a_xmppAddress)
		{
			throw new NotSupportedException();
		}

		public void VisitATQueryElementEmailAddress(ATQueryElementEmailAddress a_emailAddress)
		{
			throw new NotSupportedException();
		}

		public void VisitATQueryElementImAddress(ATQueryElementImAddress a_imAddress)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
