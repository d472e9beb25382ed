/*
 * Maps one field marked with ATDirectoryClassMemberAttribute to the string array stored in the
 * directory. The constructor classifies the field type once, in a fixed priority order, and caches
 * the reflection handles the chosen kind needs. An unsupported type throws
 * ATDirectoryTypeNotSupportedException. CreateObject builds a field value from stored strings, and
 * CreateValues reads the field from an object and renders strings. The two sides agree on formats:
 * DateTime is written as UTC in the sortable "s" pattern and parsed back assuming UTC, and enums
 * travel by name.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Globalization;

namespace CALBEREL.Atlas.Directory
{
    /// <summary>
    /// Summary description for ATDirectoryClassMemberInfo.
    /// </summary>
    public class ATDirectoryClassMemberInfo
    {
        public ElementType Type { get { return m_type; } }

        /// <summary>
        /// The constructor always replaces Unknown for the field's own kind or throws; Unknown
        /// persists only in the array element kind when the field is not an array.
        /// </summary>
        public enum ElementType { Unknown, String, StringCollection, IATStringArray, ParseMethod, Constructor, Array, Enum, DateTime };

        public ATDirectoryClassMemberInfo(FieldInfo a_fieldInfo, ATDirectoryClassMemberAttribute a_attribute)
        {
            m_fieldInfo = a_fieldInfo;
            m_attribute = a_attribute;

            // Order matters. DateTime is tested before the Parse lookup; otherwise
            // DateTime.Parse(string) would be found and the UTC handling skipped. A type
            // implementing IATStringArray must have a string[] constructor even if it also has
            // Parse.
            if (m_fieldInfo.FieldType.Equals(typeof(string)))
            {
                m_type = ElementType.String;
            }
            else if (m_fieldInfo.FieldType.Equals(typeof(DateTime)))
            {
                m_type = ElementType.DateTime;
            }
            else if (m_fieldInfo.FieldType.Equals(typeof(StringCollection)))
            {
                m_type = ElementType.StringCollection;
            }
            else if (IsIATStringArray(m_fieldInfo.FieldType))
            {
                m_type = ElementType.IATStringArray;
                // The assignment inside the condition caches the string[] constructor used by
                // CreateObject.
                if ((m_constructorInfo = FindStringArrayConstructorInfo(
                    m_fieldInfo.FieldType)) == null)
                {
                    throw new ATDirectoryTypeNotSupportedException(m_fieldInfo.FieldType);
                }
            }
            else if ((m_parseMethodInfo = FindParseMethodInfo(
                m_fieldInfo.FieldType)) != null)
            {
                // Example: an int field finds int.Parse(string); it is read through Parse and
                // written through ToString.
                m_type = ElementType.ParseMethod;
            }
            else if ((m_constructorInfo = FindConstructorInfo(
                m_fieldInfo.FieldType)) != null)
            {
                // Reached by types with a public constructor taking one string but no public
                // static Parse(string); values are written with ToString.
                m_type = ElementType.Constructor;
            }
            else if (IsArray())
            {
                // IsArray also caches the array constructor and the per-element handling as side
                // effects.
                m_type = ElementType.Array;
            }
            else if (m_fieldInfo.FieldType.IsEnum)
            {
                // Enums land here because an enum type declares no Parse(string) of its own.
                m_type = ElementType.Enum;
            }
            else
            {
                throw new ATDirectoryTypeNotSupportedException(m_fieldInfo.FieldType);
            }
        }


        public FieldInfo FieldInfo { get { return m_fieldInfo; } }


        public ATDirectoryClassMemberAttribute Attribute { get { return m_attribute; } }


        /// <summary>
        /// Builds a field value from stored strings. Single-value kinds read only a_values[0], so
        /// an empty array throws IndexOutOfRangeException.
        /// </summary>
        public object CreateObject(string[] a_values)
        {
            object obj = null;
            StringCollection stringCollection;
            Array arrayObj;
            int ind;
            DateTime dt;
            IATStringArray varId;

            switch (m_type)
            {
                case ElementType.String:
                    return a_values[0];

                case ElementType.StringCollection:
                    stringCollection = new StringCollection();
                    foreach (string s in a_values)
                    {
                        stringCollection.Add(s);
                    }
                    return stringCollection;

                case ElementType.ParseMethod:
                    // Static method, so the target is null; an exception thrown by Parse arrives
                    // wrapped in TargetInvocationException.
                    obj = m_parseMethodInfo.Invoke(null, new object[] { a_values[0] });
                    return obj;

                case ElementType.Constructor:
                    obj = m_constructorInfo.Invoke(new object[] { a_values[0] });
                    return obj;

                case ElementType.Array:
                    // Sized to a_values.Length, so an empty input gives an empty array rather than
                    // an exception.
                    arrayObj = m_constructorInfoArray.Invoke(
                        new object[] { a_values.Length }) as Array;

                    ind = 0;
                    foreach (string s in a_values)
                    {
                        object val = null;
                        // Covers every element kind IsArray can set; IsArray throws for anything
                        // else.
                        switch (m_arrayElementType)
                        {
                            case ElementType.String:
                                val = s;
                                break;

                            case ElementType.DateTime:
                                // take always UTC for correct internal representation
                                dt = DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                                if (dt.Kind != DateTimeKind.Utc)
                                    dt = dt.ToUniversalTime();
                                val = dt;
                                break;

                            case ElementType.ParseMethod:
                                val = m_parseMethodInfoElement.Invoke(
                                    null, new object[] { s });
                                break;

                            case ElementType.Constructor:
                                val = m_constructorInfoElement.Invoke(
                                    new object[] { s });
                                break;
                        }
                        arrayObj.SetValue(val, ind++);
                    }
                    return arrayObj;

                case ElementType.IATStringArray:
                    // The array is wrapped in object[] so it arrives as the one constructor
                    // argument, instead of being taken as the argument list itself.
                    varId = m_constructorInfo.Invoke(
                        new object[] { a_values }) as IATStringArray;
                    return varId;

                case ElementType.Enum:
                    // The stored text is the name of the enum value, as written by CreateValues.
                    return Enum.Parse(m_fieldInfo.FieldType, a_values[0]);

                case ElementType.DateTime:
                    // take always UTC for correct internal representation
                    dt = DateTime.Parse(a_values[0], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                    if (dt.Kind != DateTimeKind.Utc)
                        dt = dt.ToUniversalTime();
                    return dt;
            }

            // Reached only for Unknown, which a constructed instance never has.
            return null;
        }


        /// <summary>
        /// Reads the field by reflection and renders it as strings. A null value yields a
        /// one-element array holding null for String; for most other kinds it throws
        /// NullReferenceException.
        /// </summary>
        public string[] CreateValues(ATDirectoryClass a_object)
        {
            string[] values = null;
            int ind = 0;
            StringCollection stringCollection;
            Array arrayObj;
            IATStringArray varId;

            switch (m_type)
            {
                case ElementType.String:
                    return new string[] { m_fieldInfo.GetValue(a_object) as string };

                case ElementType.ParseMethod:
                case ElementType.Constructor:
                    // The round trip depends on ToString producing text that Parse or the string
                    // constructor accepts; for example int 42 becomes "42".
                    return new string[] { m_fieldInfo.GetValue(a_object).ToString() };

                case ElementType.StringCollection:
                    stringCollection = m_fieldInfo.GetValue(a_object) as StringCollection;
                    values = new string[stringCollection.Count];
                    ind = 0;
                    foreach (string s in stringCollection)
                    {
                        values[ind] = s;
                        ind++;
                    }
                    return values;

                case ElementType.Array:
                    arrayObj = m_fieldInfo.GetValue(a_object) as Array;
                    values = new string[arrayObj.Length];
                    ind = 0;
                    foreach (object arrayObject in arrayObj)
                    {
                        // Local DateTime elements are converted to UTC; Utc and Unspecified ones
                        // are formatted as they are. The "s" text carries no offset, and
                        // CreateObject reads it back as UTC. Other elements use ToString.
                        values[ind] = arrayObject is DateTime dateTime ? (dateTime.Kind == DateTimeKind.Local ? dateTime.ToUniversalTime() : dateTime).ToString("s", CultureInfo.InvariantCulture) : arrayObject.ToString();
                        ind++;
                    }
                    return values;

                case ElementType.IATStringArray:
                    varId = m_fieldInfo.GetValue(a_object) as IATStringArray;
                    return varId.StringArrayStrings;

                case ElementType.Enum:
                    // Gives the value's name, which Enum.Parse in CreateObject accepts.
                    return new string[] { m_fieldInfo.GetValue(a_object).ToString() };

                case ElementType.DateTime:
                    DateTime dt = (DateTime)m_fieldInfo.GetValue(a_object);
                    // Unspecified is relabeled as UTC without shifting the clock time; Local is
                    // converted by its offset.
                    if (dt.Kind == DateTimeKind.Unspecified)
                        dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                    else if (dt.Kind != DateTimeKind.Utc)
                        dt = dt.ToUniversalTime();

                    // The "s" pattern keeps whole seconds only, so fractions of a second are lost
                    // on the round trip.
                    return new string[] { dt.ToString("s", System.Globalization.CultureInfo.InvariantCulture) };
            }
            return null;
        }


        /// <summary>
        /// Matches only a public static Parse taking exactly one string; it returns null otherwise,
        /// and the classification moves on.
        /// </summary>
        private MethodInfo FindParseMethodInfo(System.Type a_type)
        {
            MethodInfo info = a_type.GetMethod("Parse",
                BindingFlags.Static | BindingFlags.Public,
                null, new Type[] { typeof(string) }, null);
            return info;
        }


        private ConstructorInfo FindStringArrayConstructorInfo(System.Type a_type)
        {
            ConstructorInfo info = a_type.GetConstructor(new Type[] { typeof(string[]) });
            return info;
        }

        private ConstructorInfo FindConstructorInfo(System.Type a_type)
        {
            ConstructorInfo info = a_type.GetConstructor(new Type[] { typeof(string) });
            return info;
        }

        private bool IsIATStringArray(System.Type a_type)
        {
            // Matches by simple interface name, whatever the namespace.
            return (null != a_type.GetInterface("IATStringArray"));
        }

        /// <summary>
        /// Accepts single-dimension arrays whose element is string, DateTime, or a type with
        /// Parse(string) or a string constructor. An enum[] field throws, since enums have neither.
        /// A rank-2 array has no constructor taking one int, so this returns false and the
        /// constructor ends in the unsupported-type exception.
        /// </summary>
        private bool IsArray()
        {
            if (m_fieldInfo.FieldType.IsArray)
            {
                System.Type eleType = m_fieldInfo.FieldType.GetElementType();
                if (eleType != null)
                {
                    m_constructorInfoArray = m_fieldInfo.FieldType.GetConstructor(
                        new Type[] { typeof(int) });
                    if (m_constructorInfoArray != null)
                    {
                        if (eleType.Equals(typeof(string)))
                        {
                            m_arrayElementType = ElementType.String;
                        }
                        else if (eleType.Equals(typeof(DateTime)))
                        {
                            m_arrayElementType =ElementType.DateTime;
                        }
                        else if ((m_parseMethodInfoElement = FindParseMethodInfo(
                            eleType)) != null)
                        {
                            m_arrayElementType = ElementType.ParseMethod;
                        }
                        else if ((m_constructorInfoElement = FindConstructorInfo(
                            eleType)) != null)
                        {
                            m_arrayElementType = ElementType.Constructor;
                        }
                        else
                        {
                            throw new ATDirectoryTypeNotSupportedException(eleType);
                        }

                        return true;
                    }
                }
            }
            return false;
        }

        private ElementType m_type = ElementType.Unknown;
        private FieldInfo m_fieldInfo = null;
        private ATDirectoryClassMemberAttribute m_attribute = null;
        private MethodInfo m_parseMethodInfo = null;
        private ConstructorInfo m_constructorInfo = null;
        private ElementType m_arrayElementType = ElementType.Unknown;
        private MethodInfo m_parseMethodInfoElement = null;
        private ConstructorInfo m_constructorInfoElement = null;
        private ConstructorInfo m_constructorInfoArray = null;
    }
}
