using System;
using CALBEREL.Atlas.Query;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// This class is build for dynamic query generation based on ATQuery construct.
    /// The constructed string is used with dataset filtering/sorting.
    /// Some of the methods in this class throw NotSupportedExceptions.
    /// </summary>
    public class ATDataSetQueryVisitor : IATQueryVisitor 
    {
        /// <summary>
        /// Maps attribute name to DataColumn; its data type decides how each value is quoted.
        /// </summary>
        private Hashtable                     m_tableColumns;
        private bool                          m_bCaseSensitive;
        private StringCollection              m_attributes;
        private String                        m_where;
        private String                        m_order;
        /// <summary>
        /// Collects every formatted value; this class never reads it back.
        /// </summary>
        private ArrayList                     m_sqlParameter;
        /// <summary>
        /// Top of the stack is the current negation state. The bottom false entry must remain so
        /// Peek never runs on an empty stack.
        /// </summary>
        private Stack                         m_not;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_tableColumns">describes the schema in use.</param>
        /// <param name="a_bCaseSensitive">if it is a creation for hashing, the query is created according to the specification.
        /// if it has to be performed at the database, the database collation is looked at.</param>
        public ATDataSetQueryVisitor(Hashtable a_tableColumns, bool a_bCaseSensitive)
        {
            m_attributes = new StringCollection();
            m_bCaseSensitive = a_bCaseSensitive;
            m_where = "";
            m_order = "";
            m_tableColumns = a_tableColumns;
            m_sqlParameter = new ArrayList();
            m_not = new Stack(10);
            m_not.Push(false);
        }

        public string CreateQueryOrderString()
        {
            if (m_order.Length > 0)
            {
                // Drops the trailing ", " added after each sort element, for example "a ASC, b
                // DESC, " becomes "a ASC, b DESC".
                return m_order.Substring(0,m_order.LastIndexOf(","));
            }
            else
            {
                return "";
            }
        }

        public string CreateQueryString()
        {
            return m_where;
        }

        private string CreateInputParmeter(DataColumn a_column, 
                      object a_value) {

            if ( a_column.DataType == typeof(System.DateTime) ) {
                // DateTime values pass through Convert in the filter expression; embedded single
                // quotes are doubled.
                return " Convert('" + a_value.ToString().Replace("'", "''") + "', 'System.DateTime') ";
            }
            else
            if ( a_column.DataType == typeof(string) ) {
              if ( m_bCaseSensitive ) {
                  return "'"+a_value.ToString().Replace("'", "''")+"'";
              }
              else {
                  // When the search is not case sensitive, only the value is lowercased; column
                  // data is left as is.
                  return "'"+a_value.ToString().ToLower().Replace("'", "''")+"'";
              }
            }

            // Other types are inserted unquoted, written in the invariant culture that the filter
            // expression reads.
            return Convert.ToString(a_value, System.Globalization.CultureInfo.InvariantCulture);
        }

        private string BuildCompare(String a_attributeName, Object a_value, 
            String a_operation)
        {
            if (a_value != null)
            {
                if (m_tableColumns.ContainsKey(a_attributeName))
                {
                    string l_parameter = CreateInputParmeter((DataColumn)m_tableColumns[a_attributeName], a_value);
                    m_sqlParameter.Add(l_parameter);

                    // With negation in effect, the comparison is wrapped in "NOT ( ... )".
                    bool not = (bool)m_not.Peek();
                    
                    if (!not)
                    {
                        return a_attributeName + " " + a_operation + " " + l_parameter;
                    }
                    else
                    {
                        return "NOT (" + a_attributeName + " " + a_operation + " " + l_parameter + ")";
                    }

                }
                else
                {
                    // An unknown attribute becomes an always false condition, so the filter
                    // matches no rows.
                    return "1=0";
                }
            }
            else 
            {
                // We return NULL as empty String and give this
                // certain special case a special treatment 

                bool not = (bool)m_not.Peek();
                // This is the solution for the case when there is a not _and_ a null.
                String sError = "(" + (not ? "NOT (" : "") + a_attributeName + " IS NULL OR " + a_attributeName + a_operation + "''" + (not ? "))" : ")");
                // A null value matches either a null or an empty string in the column.
                return sError;
            }
        }

        #region IATQueryVisitor Members

        public void VisitATQueryElementHasOwnDocumentReference(ATQueryElementHasOwnDocumentReference a_docRef)
        {
        }

        public void VisitATQueryElementHasDocumentReference(ATQueryElementHasDocumentReference a_docRef)
        {
        }

        public void VisitATQueryElementLessOrEqual(ATQueryElementLessOrEqual a_lessOrEqual)
        {
            if (!m_attributes.Contains(a_lessOrEqual.Attribute))
            {
                m_attributes.Add(a_lessOrEqual.Attribute);
            }
            m_where = m_where + BuildCompare(a_lessOrEqual.Attribute, a_lessOrEqual.Value, "<=");
        }

        public void VisitATQueryElementLess(ATQueryElementLess a_less)
        {
            if (!m_attributes.Contains(a_less.Attribute))
            {
                m_attributes.Add(a_less.Attribute);
            }
            m_where = m_where + BuildCompare(a_less.Attribute, a_less.Value, "<");
        }

        public void VisitATQueryElementOr(ATQueryElementOr a_or)
        {
            bool isFirst = true;

            m_where = m_where + "( ";
            String oper = "";

            // Inside a NOT, OR becomes AND by De Morgan's law.
            if ((bool)m_not.Peek() == true)
            {
                // If there is a not, the meaning of the expression has to be inverted.
                // i.e. "not( a _and_ b ) <-> not(a) _or_ not(b)" 
                // and "not (a _or_ b) <-> not(a) _and_ not(b)" 
                // So in every and/or, we now do the opposite of what we did before the "_not_",
                // and the nested level has its excact effect.

                oper = " AND "; // -> "underlaying" to the created "not" this results in: "_and_";
            }
            else
            {
                oper = " OR "; // -> "underlaying" to the created "not" this results in: "_or_";
            }

      // An OR with no operands yields "(  )".
      foreach ( IATQueryElement l_elem in a_or.Operands ) {
        if ( !isFirst ) {
                  m_where = m_where + oper;
        }
        else {
                  isFirst = false;
        }      
        l_elem.ReceiveVisitor(this);
      }

            m_where = m_where + " )";
        }

        public void VisitATQueryOrderElement(ATQueryOrderElement a_query)
        {
            // The attribute name is inserted as it stands, with no column check and no quoting.
            m_order = m_order + a_query.Attribute + " ";
            
            if (a_query.OrderDirection == ATQueryOrderElement.enumOrderDirection.ascending)
            {
                m_order = m_order + "ASC";
            }
            else
            {
                m_order = m_order + "DESC";
            }
            
            m_order = m_order + ", ";
        }

        public void VisitATQueryElementEqual(ATQueryElementEqual a_equal)
        {
            if ( !m_attributes.Contains(a_equal.Attribute) )
            {
                m_attributes.Add(a_equal.Attribute);
            }
            m_where = m_where + BuildCompare(a_equal.Attribute, a_equal.Value, "=");
        }

        public void VisitATQueryElementUnequal(ATQueryElementUnequal a_unequal)
        {
            if ( !m_attributes.Contains(a_unequal.Attribute) )
            {
                m_attributes.Add(a_unequal.Attribute);
            }
            m_where = m_where + BuildCompare(a_unequal.Attribute, a_unequal.Value, "<>");
        }

        public void VisitATQuery(ATQuery a_query)
        {
            // Resets all state so one visitor instance can be reused for another query.
            m_attributes = new StringCollection();
            m_where = "";
            m_order = "";
            m_sqlParameter = new ArrayList();
            m_not = new Stack(10);
            m_not.Push(false);
            
            if ( a_query.Filter != null ) {
            a_query.Filter.ReceiveVisitor(this);
            }
            if ( a_query.Sorting != null ) {
            // Sorting is visited after the filter, so it adds only to the order string and not to
            // the where string.
            a_query.Sorting.ReceiveVisitor(this);
            }
        }

        public void VisitATQueryElementGreaterOrEqual(ATQueryElementGreaterOrEqual a_greaterOrEqual)
        {
            if ( !m_attributes.Contains(a_greaterOrEqual.Attribute) )
            {
                m_attributes.Add(a_greaterOrEqual.Attribute);
            }
            m_where = m_where + BuildCompare(a_greaterOrEqual.Attribute, a_greaterOrEqual.Value, ">=");
        }

        public void VisitATQueryElementGreater(ATQueryElementGreater a_greater)
        {
            if ( !m_attributes.Contains(a_greater.Attribute) )
            {
                m_attributes.Add(a_greater.Attribute);
            }
            m_where = m_where + BuildCompare(a_greater.Attribute, a_greater.Value, ">");
        }

        public void VisitATQueryElementNot(ATQueryElementNot a_not)
        {
            // The "not" are handled special. The algorithm inverts
            // the logical operation (and->or, >->=) by invertig the 
            // not "flag" on a stack, on which the current value is 
            // pushed.
            bool isNot = (bool)m_not.Peek();
            // Nested NOT toggles the state, so two NOTs cancel out.
            m_not.Push(!isNot);
            
            a_not.Operand.ReceiveVisitor(this);

            // After the operand visit is done, the algorithm clears the 
            // boolean from the stack.
            m_not.Pop();
        }

        public void VisitATQueryElementPresent(ATQueryElementPresent a_present)
        {
            throw new System.NotSupportedException(); // "Not implemented"
        }

        public void VisitATQueryElementSubstring(ATQueryElementSubstring a_substring)
        {
            if ( !m_attributes.Contains(a_substring.Attribute) )
            {
        m_attributes.Add(a_substring.Attribute);
      }

            String l_param = "";

            // Builds a LIKE pattern from initial, middle and final parts; for example initial
            // "ab", middle "c", final "d" gives "ab%c%d".
            if ( a_substring.Initial != null && a_substring.Initial.Length != 0 ) {
                l_param = a_substring.Initial;
                l_param+="%";
            }

            if ( a_substring.Middle != null ) {
                // A leading % is added only when there is no initial part, so the pattern is not
                // anchored at the start.
                if ( l_param.Length == 0 ) {
                    l_param+="%";
                }
                foreach ( String l_s_param in a_substring.Middle ) {
                  if ( l_s_param != null && l_s_param.Length != 0 ) {
                        l_param+=l_s_param;
                        l_param+="%";
            }
                }
            }

            if ( a_substring.Final != null && a_substring.Final.Length != 0 ) {
                if ( l_param.Length == 0 ) {
                    l_param+="%";
                }
                l_param+=a_substring.Final;
      }

            // The pattern's own characters are not escaped, so a % or * in the parts also acts as
            // a wildcard.
            // A dataset filter allows a wildcard only at the start or end of a pattern, so "ab%c%d"
            // is checked as one LIKE for each part: 'ab%', '%c%' and '%d'. Inside a NOT the parts
            // are joined with OR, as in VisitATQueryElementAnd.
            if ( l_param.Trim('%').IndexOf('%') >= 0 ) {
                String[] l_parts = l_param.Split('%');
                String l_oper = (bool)m_not.Peek() ? " OR " : " AND ";
                String l_compares = "";
                for ( int i = 0; i < l_parts.Length; i++ ) {
                    if ( l_parts[i].Length != 0 ) {
                        l_compares += (l_compares.Length == 0 ? "" : l_oper)
                            + BuildCompare(a_substring.Attribute, (i > 0 ? "%" : "") + l_parts[i] + (i < l_parts.Length - 1 ? "%" : ""), "LIKE");
                    }
                }
                m_where = m_where + "( " + l_compares + " )";
                return;
            }
            m_where = m_where + BuildCompare(a_substring.Attribute, l_param, "LIKE");
        }

        public void VisitATQueryElementAnd(ATQueryElementAnd a_and)
        {
            bool isFirst = true;

            m_where = m_where + "( ";
            String oper = "";

            // Inside a NOT, AND becomes OR by De Morgan's law.
            if ((bool)m_not.Peek() == true)
            {
                // When there is a not, the meaning of a logical operation has to be inverted.
                // i.e. "not( a _and_ b ) <-> not(a) _or_ not(b)" 
                // and "not (a _or_ b) <-> not(a) _and_ not(b)" 
                // So in every and/or, we now do the opposite of what we did before the "_not_",
                // and the nested level has its excact effect.

                oper = " OR "; // -> "underlaying" to the created "not" this results in: "_or_";
            }
            else
            {
                oper = " AND "; // -> "underlaying" to the created "not" this results in: "_and_";
            }

      foreach ( IATQueryElement l_elem in a_and.Operands ) {
        if ( !isFirst ) {
                  m_where = m_where + oper;
                }
                else {
                    isFirst = false;
                }      
        l_elem.ReceiveVisitor(this);
            }

            m_where = m_where + " )";
        }


        #region Implicit AND conditions
        public void VisitATQueryElementFullTextSearch(ATQueryElementFullTextSearch a_fullTextSearch)
        {
            // These element types throw so they cannot end up silently in a dataset filter.
            throw new NotSupportedException("We do not actually allow this type of query. It is implicitly added to any query. We will not integrate this into dynamic sql queries.");
        }

        public void VisitATQueryElementPhoneNumber(ATQueryElementPhoneNumber a_phoneNumber)
        {
            throw new NotSupportedException("We do not actually allow this type of query. It is implicitly added to any query. We will not integrate this into dynamic sql queries.");
        }

        public void VisitATQueryElementSipAddress(ATQueryElementSipAddress a_sipAddress)
        {
            throw new NotSupportedException("We do not actually allow this type of query. It is implicitly added to any query. We will not integrate this into dynamic sql queries.");
        }

        public void VisitATQueryElementXmppAddress(ATQueryElementXmppAddress a_xmppAddress)
        {
            throw new NotSupportedException("We do not actually allow this type of query. It is implicitly added to any query. We will not integrate this into dynamic sql queries.");
        }

        public void VisitATQueryElementEmailAddress(ATQueryElementEmailAddress a_emailAddress)
        {
            throw new NotSupportedException("We do not actually allow this type of query. It is implicitly added to any query. We will not integrate this into dynamic sql queries.");
        }

        public void VisitATQueryElementImAddress(ATQueryElementImAddress a_imAddress)
        {
            throw new NotSupportedException("We do not actually allow this type of query. It is implicitly added to any query. We will not integrate this into dynamic sql queries.");
        }
        #endregion
        #endregion
    }
}
