using System;
using System.Text;

namespace CALBEREL.Atlas.Data.MSSQL
{
	/// <summary>
	/// Klasse mit Informationen ueber einen Constraint auf mehreren
	/// Spalten inkl. ASC oder DESC Ordnung.
	/// </summary>
    public class ATMSSQLConstraintInfo
	{
		///////////////////
		// public members
		///////////////////

		/// <summary>
        /// Der Name des Constraint
		/// </summary>
        public String m_name;

        /// <summary>
        /// true=> UNIQUE, false => Primary KEY
        /// </summary>
        public Boolean m_unique;

        /// <summary>
		/// Die Spalten, auf die sich dieser Constraint bezieht.
		/// </summary>
        public ATMSSQLConstraintInfoElement[] m_elements;

		/////////////
		// ctors/dtor
		/////////////

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ATMSSQLConstraintInfo(String a_name, Boolean a_unique, ATMSSQLConstraintInfoElement[] a_elementInfos)
        {
            m_name = a_name;
            m_unique = a_unique;
            m_elements = a_elementInfos;
        }

	    //////////////////////
	    // public memberfuncs
	    //////////////////////

        public String GetCreateTableConstraintDefinitionString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendFormat("CONSTRAINT {0}", m_name);
            // Only two kinds are possible: true gives UNIQUE, false gives PRIMARY KEY.
            if (m_unique)
            {
                str.Append(" UNIQUE");
            }
            else
            {
                str.Append(" PRIMARY KEY");
            }            
            str.Append(" ( ");
            Boolean first = true;
            // Columns keep the order of the array, which sets the key order; an empty array gives
            // "(  ) ", which SQL Server rejects, and a null array throws here.
            foreach (ATMSSQLConstraintInfoElement element in m_elements)
            {
                if (!first)
                {
                    str.Append(", ");
                }
                str.Append(element.m_column);
                // Every column gets an explicit direction; false always means DESC, never the
                // default.
                if (element.m_asc)
                {
                    str.Append(" ASC");
                }
                else
                {
                    str.Append(" DESC");
                }
                first = false;
           }
            // The result ends with a space, so callers can append the next clause directly; for
            // example "CONSTRAINT UQ_T UNIQUE ( A ASC, B DESC ) ".
            str.Append(" ) ");
            return str.ToString();
        }

        /// <summary>
        /// One column of a constraint together with its sort direction.
        /// </summary>
        public class ATMSSQLConstraintInfoElement
        {
        	///////////////////
        	// public members
        	///////////////////

            /// <summary>
			/// Spalte
			/// </summary>
            public String m_column;

            /// <summary>
			/// true=> ASC, false =>DESC
			/// </summary>
			public Boolean m_asc;

        	/////////////
        	// ctors/dtor
        	/////////////

            /// <summary>
            /// Konstruktor.
            /// </summary>
            public ATMSSQLConstraintInfoElement(String a_column, Boolean a_asc)
            {
                m_column = a_column;
                m_asc = a_asc;
            }
        }

	} // end class
}
