using System;
using System.Text;

namespace CALBEREL.Atlas.Data.MSSQL
{
    /// <summary>
    /// Klasse mit Informationen ueber eine Spalte in einer Tabelle.
    /// </summary>
    public class ATMSSQLColumnInfo
    {
        ///////////////////
        // public members
        ///////////////////

        /// <summary>
        /// Die Spalte
        /// </summary>
        public String m_name;

        /// <summary>
        /// Der Datentyp inkl. etwaiger Angaben bezügl. Länge etc.
        /// </summary>
        public String m_type;

        /// <summary>
        /// NULL zugelaessig
        /// </summary>
        public Boolean m_null;

        /// <summary>
        /// Spalte ist ein identity-Feld.
        /// </summary>
        public Boolean m_identity;

        /// <summary>
        /// Spalte ist Primaerschluessel.
        /// </summary>
        public Boolean m_primaryKey;

        /// <summary>
        /// Name des Primaerschluessels
        /// </summary>
        public String m_primaryKeyName;

        /// <summary>
        /// Soll der Index der Primaerschluessel-Spalte gepaddet werden?
        /// </summary>
        public Boolean m_padIndex;

        /// <summary>
        /// Soll die Primaerschluessel-Spalte einen eigenen Fillfactor haben?
        /// </summary>
        public Boolean m_withFillfactor;

        /// <summary>
        /// Fill-Factor (nur, wenn withFillfactor TRUE ist)
        /// </summary>
        public Int32 m_fillfactor;

        /////////////
        // ctors/dtor
        /////////////

        /// <summary>
        /// Konstruktor ohne PadIndex und withFillfactor und Fillfactor
        /// </summary>
        public ATMSSQLColumnInfo(String a_name, String a_type, Boolean a_null, Boolean a_identity, Boolean a_primaryKey, String a_primaryKeyName)
        {
            // This constructor leaves padding and fill factor at their defaults (false, false, 0),
            // so no WITH clause is written for the primary key.
            m_name = a_name;
            m_type = a_type;
            m_null = a_null;
            m_identity = a_identity;
            m_primaryKey = a_primaryKey;
            m_primaryKeyName = a_primaryKeyName;
        }

        /// <summary>
        /// Konstruktor mit PadIndex und withFillfactor und Fillfactor
        /// </summary>
        public ATMSSQLColumnInfo(String a_name, String a_type, Boolean a_null, Boolean a_identity, Boolean a_primaryKey, String a_primaryKeyName, Boolean a_padIndex, Boolean a_withFillfactor, Int32 a_fillfactor)
        {
            m_name = a_name;
            m_type = a_type;
            m_null = a_null;
            m_identity = a_identity;
            m_primaryKey = a_primaryKey;
            m_primaryKeyName = a_primaryKeyName;
            m_padIndex = a_padIndex;
            m_withFillfactor = a_withFillfactor;
            m_fillfactor = a_fillfactor;
        }

        //////////////////////
        // public memberfuncs
        //////////////////////

        public String GetCreateTableColumnDefinitionString()
        {
            StringBuilder str = new StringBuilder();
            // Name and type are inserted as they are, without quoting, so they must already be
            // valid SQL Server text, for example "Id int".
            str.AppendFormat("{0} {1}", m_name, m_type);
            if (m_identity)
            {
                // The identity seed and increment are always 1.
                str.Append(" IDENTITY( 1, 1 )");
            }
            if (m_primaryKey)
            {
                str.AppendFormat(" CONSTRAINT {0} PRIMARY KEY", m_primaryKeyName);
                Boolean first = true;
                // The WITH clause is only written for a primary key column and only if at least
                // one option is set; both set gives " WITH (  PAD_INDEX = ON,  FILLFACTOR = 80 )"
                // for a fill factor of 80.
                if ((m_padIndex) || (m_withFillfactor))
                {
                    str.Append(" WITH ( ");
                    if (m_padIndex)
                    {
                        str.Append(" PAD_INDEX = ON");
                        first = false;
                    }
                    if (m_withFillfactor)
                    {
                        // The comma is only needed when PAD_INDEX was written before it.
                        if (first == false)
                        {
                            str.Append(", ");
                        }
                        // The fill factor is written without a range check; SQL Server accepts 0
                        // to 100.
                        str.AppendFormat(" FILLFACTOR = {0}", m_fillfactor);
                        first = false;
                    }
                    str.Append(" )");
                }
            }
            // NULL or NOT NULL is always written last, so the result is, for example, "Id int
            // IDENTITY( 1, 1 ) CONSTRAINT PK_T PRIMARY KEY NOT NULL".
            if (m_null)
            {
                str.Append(" NULL");
            }
            else
            {
                str.Append(" NOT NULL");
            }
            return str.ToString();
        }

        /// <summary>
        /// Column definitions in ADD COLUMN use the same syntax as in CREATE TABLE, so the text is
        /// reused unchanged.
        /// </summary>
        public String GetAlterTableAddColumnDefinitionString()
        {
            // same definition
            return GetCreateTableColumnDefinitionString();
        }

    } // end class
}
