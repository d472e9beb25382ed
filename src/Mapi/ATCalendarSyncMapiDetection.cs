using System;
using System.Linq;
using System.Xml.XPath;

namespace CALBEREL.Atlas.Mapi
{
    /// <summary>
    /// This class tries to load the calendar synchronization mapi detection from the Atlas configuration file.
    /// </summary>
    public class ATCalendarSyncMapiDetection
    {
        /// <summary>
        /// The XPath in the atlas.xml file to the node where the calendar synchronization is configured. <br/>
        /// Example: <br/>
        ///   &lt;CalendarSync InDays="30" LogDays="30" MaxPerDay="500" /&gt;
        /// </summary>
        public const string NodeCalendarSyncMapi =          "//configuration/Exchange/CalendarSync";

        /// <summary>
        /// The XPath attribute in the atlas.xml file to the node where the calendar synchronization is configured. <br/>
        /// The configured value could be one of: "yes", "no", "true", "false", "enabled" or "disabled"
        /// </summary>
        public const string AttributeCalendarSyncMapiDetection = "MapiSupport";

        /// <summary>
        /// UseDefault also serves as the result whenever no value is configured or parsing fails.
        /// </summary>
        public enum MapiDetection
        {
            /// <summary>
            /// Autodetect
            /// </summary>
            UseDefault,

            /// <summary>
            /// Use MAPI to synchronize Exchange calendars.
            /// </summary>
            Enabled,
            
            /// <summary>
            /// Don't use MAPI to synchronize Exchange calendars.
            /// </summary>
            Disabled,
        }

        /// <summary>
        /// Try to parse the given configured mapi detection value.
        /// </summary>
        public static bool TryParseMapiDetection(string a_value, out ATCalendarSyncMapiDetection.MapiDetection a_detection)
        {
            // The out value is reset first, so on every false return the caller gets UseDefault.
            a_detection = ATCalendarSyncMapiDetection.MapiDetection.UseDefault;
            if (String.IsNullOrEmpty(a_value)) { return false; }

            // Case is ignored: "YES" and "Disabled" are accepted.
            String sValue = a_value.ToLower();

            int iLen = sValue.Length;
            // Length checks skip comparisons that cannot match. Under 2 characters nothing
            // matches, and under 4 only "no" or "yes" can.
            if (iLen < 2) { return false; }

            if (String.Compare("no", sValue) == 0)
            {
                a_detection = ATCalendarSyncMapiDetection.MapiDetection.Disabled;
                return true;
            }

            if (String.Compare("yes", sValue) == 0)
            {
                a_detection = ATCalendarSyncMapiDetection.MapiDetection.Enabled;
                return true;
            }

            // Values of 4 or more characters are compared against true, enabled, false and
            // disabled. Anything else, including "1", "0" or values with surrounding spaces,
            // fails.
            if (iLen < 4) { return false; }

            if (String.Compare("true", sValue) == 0)
            {
                a_detection = ATCalendarSyncMapiDetection.MapiDetection.Enabled;
                return true;
            }

            if (String.Compare("enabled", sValue) == 0)
            {
                a_detection = ATCalendarSyncMapiDetection.MapiDetection.Enabled;
                return true;
            }

            // ----------------------------
            // MapiDetection.Disabled values

            if (String.Compare("false", sValue) == 0)
            {
                a_detection = ATCalendarSyncMapiDetection.MapiDetection.Disabled;
                return true;
            }

            if (String.Compare("disabled", sValue) == 0)
            {
                a_detection = ATCalendarSyncMapiDetection.MapiDetection.Disabled;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Try to load the value for the calendar synchronization mapi detection from the Atlas configuration file.
        /// </summary>
        public static bool TryLoadMapiDetection(string a_pathToAtlasXml, out ATCalendarSyncMapiDetection.MapiDetection a_detection)
        {
            // Two steps: read the raw attribute, then parse it. A missing attribute and an
            // unrecognized value both return false with UseDefault.
            a_detection = ATCalendarSyncMapiDetection.MapiDetection.UseDefault;
            String sValue = null;

            bool bExist = ATCalendarSyncMapiDetection.TryLoadMapiDetection(a_pathToAtlasXml, out sValue);
            if (!bExist) { return false; }

            bExist = ATCalendarSyncMapiDetection.TryParseMapiDetection(sValue, out a_detection);
            return bExist;
        }

        /// <summary>
        /// Try to load the configured mapi support type for the calendar synchronization.
        /// </summary>
        public static bool TryLoadMapiDetection(String a_pathToAtlasXml, out String a_detection)
        {
            // Returns false for an empty path, a missing node or attribute, an empty value, or any
            // failure opening or reading the XML; these cases are swallowed by the catch.
            a_detection = null;
            if (String.IsNullOrEmpty(a_pathToAtlasXml)) { return false; }

            try
            {
                String sValue = null;
                XPathDocument xpathDoc = new XPathDocument(a_pathToAtlasXml);
                XPathNavigator nav = xpathDoc.CreateNavigator();

                XPathNavigator node = nav.SelectSingleNode(NodeCalendarSyncMapi);
                // The boolean result is ignored; a null or empty sValue is checked next instead.
                getAttribute(node, AttributeCalendarSyncMapiDetection, out sValue);
                if (String.IsNullOrEmpty(sValue)) { return false; }
                
                a_detection = sValue;
                return true;
            }
            catch { }
            return false;
        }

        private static bool getAttribute(XPathNavigator xNode, String a_attr, out String sValue)
        { return getAttribute(xNode, a_attr, null, out sValue); }

        /// <summary>
        /// sValue starts as sDefault, but a present node overwrites it, so an absent attribute
        /// yields an empty string rather than the default.
        /// </summary>
        private static bool getAttribute(XPathNavigator xNode, String a_attr, String sDefault, out String sValue)
        {
            sValue = sDefault;
            if (xNode == null) { return false; }
            if (a_attr == null) { return false; }
            bool bExist = false;
            try
            {
                sValue = xNode.GetAttribute(a_attr, "");
                if (!String.IsNullOrEmpty(sValue)) { bExist = true; }
            }
            catch (Exception)
            {
                bExist = false;
            }
            return bExist;
        }
    }
}
