/*
 * Extension methods that write simple XML-like lines into a StringBuilder and read string and
 * ATGuid columns from a SqlDataReader. Each node helper writes one line. The typed overloads
 * convert their value to text and pass it to the string overload.
 */
using System;
using System.Text;
using System.Data.SqlClient;

namespace CALBEREL.Atlas.Data.XmppMigration
{
	// extensions method to write xmpp data
	public static class ATDataXmppExtensionMethods
	{
		//-----------------------------------------------------------------------------------
		public static void XmlAddStartNode( this StringBuilder sb, string a_name )
		{
			string sStart = string.Format( "<{0}>", a_name );

			sb.AppendLine( sStart );
		}
		//-----------------------------------------------------------------------------------
		public static void XmlAddEndNode( this StringBuilder sb, string a_name )
		{
			string sEnd = string.Format( "</{0}>", a_name );

			sb.AppendLine( sEnd );
		}
		//-----------------------------------------------------------------------------------
		public static void XmlAddNode( this StringBuilder sb, string a_name, string a_value )
		{
			string sValue = a_value ?? "";

			// Both the name and the value are inserted verbatim, so any markup characters in them
			// end up in the output as they are. A null value becomes an empty node such as
			// "<a></a>".
			string sNode = string.Format( "<{0}>{1}</{0}>", a_name, sValue );

			sb.AppendLine( sNode );
		}
		//-----------------------------------------------------------------------------------
		public static void XmlAddNode( this StringBuilder sb, string a_name, ATGuid a_value )
		{
			XmlAddNode( sb, a_name, a_value.ToString() );
		}
		//-----------------------------------------------------------------------------------
		public static void XmlAddNode( this StringBuilder sb, string a_name, int a_value )
		{
			XmlAddNode( sb, a_name, a_value.ToString() );
		}
		//-----------------------------------------------------------------------------------
		public static void XmlAddNode( this StringBuilder sb, string a_name, DateTime a_value )
		{
			// DateTime.ToString() with no format follows the current culture, so the text depends
			// on the machine's settings.
			XmlAddNode( sb, a_name, a_value.ToString() );
		}
		//-----------------------------------------------------------------------------------
		public static void XmlAddXml( this StringBuilder sb, string a_xml )
		{
			// Unlike the other helpers, this adds no line break after the fragment.
			sb.Append( a_xml );
		}
		//-----------------------------------------------------------------------------------
		// extensions method to reader record
		public static string ATGetString( this SqlDataReader a_reader, int a_index )
		{
			// A null reader, a DBNull column and an empty string all come back as string.Empty, so
			// callers cannot tell them apart.
			if( a_reader == null )
				return string.Empty;

			if( a_reader.IsDBNull( a_index ) )
				return string.Empty;

			return a_reader.GetString( a_index );
		}
		//-----------------------------------------------------------------------------------
		public static ATGuid ATGetGuid( this SqlDataReader a_reader, int a_index )
		{
			if( a_reader == null )
				return ATGuid.Empty;

			// A DBNull column maps to ATGuid.Empty rather than throwing, as GetGuid would on a
			// null value.
			if( a_reader.IsDBNull( a_index ) )
				return ATGuid.Empty;

			return new ATGuid( a_reader.GetGuid( a_index ) );
		}
		//-----------------------------------------------------------------------------------
	}
}
