using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Globalization;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.Registry
{
    /// <summary>
    /// Private class for dealing with fields of registry set objects.
    /// </summary>
    internal class ATRegistryClassMemberInfo
    {
        #region Attributes

        /// <summary>
        /// Type of the value in the set class (to convert from/to string)
        /// </summary>
        private ElementType m_type = ElementType.Unknown;

        /// <summary>
        /// The field info from corresponding class
        /// </summary>
        private FieldInfo m_fieldInfo = null;

        /// <summary>
        /// The attribute that describes the field in the derived class
        /// </summary>
        private ATRegistryUnitAttribute m_attribute = null;

        /// <summary>
        /// Method to convert from string to destination object if type == ParseMethod
        /// </summary>
        private MethodInfo m_parseMethodInfo = null;

        /// <summary>
        /// Contructor to convert from string to destination object if type == Constructor
        /// </summary>
        private ConstructorInfo m_constructorInfo = null;

        /// <summary>
        /// Type of the value in the array (to convert from/to strings)
        /// </summary>
        private ElementType m_arrayElementType = ElementType.Unknown;

        /// <summary>
        /// Method to convert from string to array element if TypeArray == ParseMethod
        /// </summary>
        private MethodInfo m_parseMethodInfoElement = null;

        /// <summary>
        /// Contructor to convert from string to array element if TypeArray == Constructor
        /// </summary>
        private ConstructorInfo m_constructorInfoElement = null;

        /// <summary>
        /// Contructor for the array that hold sthe elements
        /// </summary>
        private ConstructorInfo m_constructorInfoArray = null;


        #endregion



        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ATRegistryClassMemberInfo"/> class.
        /// </summary>
        /// <param name="a_fieldInfo">The field info in the set class</param>
        /// <param name="a_attribute">The attribute that describes the field</param>
        public ATRegistryClassMemberInfo(FieldInfo a_fieldInfo, ATRegistryUnitAttribute a_attribute)
        {
            // --- store parameters
            m_fieldInfo = a_fieldInfo;
            m_attribute = a_attribute;

            // --- string....
            if (m_fieldInfo.FieldType.Equals(typeof(string)))
            {
                m_type = ElementType.String;
            }
            // --- DateTime....
            else if (m_fieldInfo.FieldType.Equals(typeof(System.DateTime)))
            {
                // DateTime also has a public static Parse(string), so it must be caught before the
                // Parse lookup below; this keeps its round trip on the invariant culture and the
                // "s" format instead of the current culture.
                m_type = ElementType.DateTime;
            }
            // --- StringCollection...
            else if (m_fieldInfo.FieldType.Equals(typeof(System.Collections.Specialized.StringCollection)))
            {
                m_type = ElementType.StringCollection;
            }
            // --- Parseable...
            else if (null != (m_parseMethodInfo = FindParseMethodInfo(m_fieldInfo.FieldType)))
            {
                // The checks run in order and the first match wins, so a type with both a static
                // Parse(string) and a string constructor is always handled through Parse. The
                // assignment inside the condition stores the MethodInfo used later by
                // CreateObject.
                m_type = ElementType.ParseMethod;
            }
            // --- Constructor...
            else if (null != (m_constructorInfo = FindConstructorInfo(m_fieldInfo.FieldType)))
            {
                m_type = ElementType.Constructor;
            }
            // --- Array...
            else if (IsArray())
            {
                // IsArray also fills the array constructor and the element conversion fields. It
                // throws for an unsupported element type instead of returning false.
                m_type = ElementType.Array;
            }
            // --- Enumeration...
            else if (m_fieldInfo.FieldType.IsEnum)
            {
                m_type = ElementType.Enum;
            }
            // --- Wrong type
            else
            {
                // Any other field type is rejected here, so m_type is never Unknown once an
                // instance exists.
                throw new ATRegistryException(ResX.Ids_ATRegistryWrongUnitMemberTypeObj);
            }
        }

        #endregion



        #region Properties

        /// <summary>
        /// Gets the field info of the derived class
        /// </summary>
        public FieldInfo FieldInfo
        {
            get { return m_fieldInfo; }
        }

        /// <summary>
        /// Gets the attribute of the derived class
        /// </summary>
        public ATRegistryUnitAttribute Attribute
        {
            get { return m_attribute; }
        }

        #endregion



        #region Public methods

        /// <summary>
        /// Converts the strings of the registry key to the in the field declared object type 
        /// </summary>
        /// <param name="a_values">The strings assigned to the regsitry key</param>
        /// <returns>The created object</returns>
        public object CreateObject(string[] a_values)
        {
            // Single-value types read only a_values[0] and ignore further entries. An empty array
            // throws IndexOutOfRangeException.
            object o = null;

            switch (m_type)
            {
                case ElementType.String:
                    return a_values[0] as string;

                case ElementType.StringCollection:
                    StringCollection col = new StringCollection();
                    // StringCollection and Array take every value in order. An empty input gives
                    // an empty collection or array, not null.
                    foreach (string s in a_values)
                    {
                        col.Add(s);
                    }
                    return col;

                case ElementType.ParseMethod:
                    // Reflection wraps an exception thrown by Parse or the constructor in a
                    // TargetInvocationException.
                    o = m_parseMethodInfo.Invoke(null, new object[]{a_values[0]});
                    return o;

                case ElementType.Constructor:
                    o = m_constructorInfo.Invoke(new object[]{a_values[0]});
                    return o;

                case ElementType.Array:
                    // The array gets exactly a_values.Length slots through the int-length
                    // constructor found in IsArray, so three strings give an array of length 3.
                    Array array = (Array)m_constructorInfoArray.Invoke(new object[]{a_values.Length});
                    int n = 0;
                    foreach (string s in a_values)
                    {
                        object ao = null;
                        // IsArray only ever sets String, DateTime, ParseMethod or Constructor for
                        // elements, so ao is always assigned by one of these cases.
                        switch (m_arrayElementType)
                        {
                            case ElementType.String:
                                ao = s;
                                break;
                            case ElementType.DateTime:
                                // The invariant culture matches the sortable "s" format that
                                // CreateValues writes for DateTime elements.
                                ao = System.DateTime.Parse(s, CultureInfo.InvariantCulture);
                                break;
                            case ElementType.ParseMethod:
                                ao = m_parseMethodInfoElement.Invoke(null, new object[]{s});
                                break;
                            case ElementType.Constructor:
                                ao = m_constructorInfoElement.Invoke(new object[]{s});
                                break;
                        }
                        array.SetValue(ao, n);
                        n++;
                    }
                    return array;
                    
                case ElementType.Enum:
                    // Enum.Parse accepts both the numeric text written by CreateValues with "D"
                    // and member names. Matching is case-sensitive.
                    return Enum.Parse(m_fieldInfo.FieldType, a_values[0]);

                case ElementType.DateTime:
                    return System.DateTime.Parse(a_values[0], CultureInfo.InvariantCulture);
            }

            // Reached only if m_type is Unknown, which the constructor never leaves in place.
            return null;
        }



        /// <summary>
        /// Converts the data of the given registry set to an array of strings
        /// </summary>
        /// <param name="a_object">The set to assign to the registry key</param>
        /// <returns>The created list of strings</returns>
        public string[] CreateValues(ATRegistrySet a_object)
        {
            // Produces the strings that CreateObject turns back into the field value, one string
            // per element for collections and arrays.
            string[] aResult = null;
            int n = 0;

            switch (m_type)
            {
                case ElementType.String:
                    // A null string field gives a one-element array holding null.
                    return new string[]{m_fieldInfo.GetValue(a_object) as string};

                case ElementType.ParseMethod:
                case ElementType.Constructor:
                    // These values are written with ToString(), so the round trip depends on Parse
                    // or the string constructor accepting that text. A null field value throws
                    // here.
                    return new string[]{m_fieldInfo.GetValue(a_object).ToString()};

                case ElementType.StringCollection:
                    // A null collection field throws at Count.
                    StringCollection collection = m_fieldInfo.GetValue(a_object) as StringCollection;
                    aResult = new string[collection.Count];
                    n = 0;
                    foreach (string sValue in collection)
                    {
                        aResult[n] = sValue;
                        n++;
                    }
                    return aResult;

                case ElementType.Array:
                    Array aValues = (Array)m_fieldInfo.GetValue(a_object);
                    aResult = new string[aValues.Length];
                    n = 0;
                    foreach (object o in aValues)
                    {
                        // DateTime elements use "s" to match the invariant-culture parse in
                        // CreateObject. A null element in the array throws at ToString().
                        aResult[n] = o is System.DateTime dateTime ? dateTime.ToString("s", CultureInfo.InvariantCulture) : o.ToString();
                        n++;
                    }
                    return aResult;
                    
                case ElementType.Enum:
                    // "D" stores the underlying number, for example "2" rather than the member
                    // name, so renaming enum members does not change stored values.
                    return new string[]{((Enum)m_fieldInfo.GetValue(a_object)).ToString("D")};

                case ElementType.DateTime:
                    System.DateTime dt = (System.DateTime)m_fieldInfo.GetValue(a_object);
                    // The "s" format keeps whole seconds and no time-zone kind, so 14:30:15.750 is
                    // stored as 14:30:15.
                    return new string[]{dt.ToString("s", CultureInfo.InvariantCulture)};
            }

            return null;
        }

        #endregion



        #region Private methods

        /// <summary>
        /// Finds a Parse method for a given type.
        /// </summary>
        /// <param name="a_type">The type</param>
        /// <returns>The MethodInfo or null</returns>
        private MethodInfo FindParseMethodInfo(Type a_type)
        {
            // Only a public static Parse taking exactly one string matches. Overloads with culture
            // or style parameters are not chosen, and the return type is not checked.
            return a_type.GetMethod("Parse",
                BindingFlags.Public | BindingFlags.Static,
                null,
                new Type[]{typeof(string)},
                null);
        }

        /// <summary>
        /// Finds an array constructor method for a given type.
        /// </summary>
        /// <param name="a_type">The type</param>
        /// <returns>The ConstructorInfo or null</returns>
        private ConstructorInfo FindStringArrayConstructorInfo(Type a_type)
        {
            ConstructorInfo info = a_type.GetConstructor(new Type[]{
                 typeof(string[])
             });
            return info;
        }

        /// <summary>
        /// Finds a string constructor for a given type.
        /// </summary>
        /// <param name="a_type">The type</param>
        /// <returns>The ConstructorInfo or null</returns>
        private ConstructorInfo FindConstructorInfo(Type a_type)
        {
            // Only a public instance constructor with a single string parameter matches.
            ConstructorInfo info = a_type.GetConstructor(new Type[]{
                 typeof(string)
             });
            return info;
        }

        /// <summary>
        /// Checks whether the field givne isn an array.
        /// </summary>
        /// <returns>True if array and supported type</returns>
        private bool IsArray()
        {
            //--- array...
            if (m_fieldInfo.FieldType.IsArray)
            {
                // An array whose type has no single-int constructor returns false. A rank-2 array,
                // for instance, has a two-int constructor and ends up rejected by the caller.
                Type aelementType;
                if (null != (aelementType = m_fieldInfo.FieldType.GetElementType()))
                {
                    ConstructorInfo constructor;
                    
                    //--- array needs an array length constructor...
                    m_constructorInfoArray = constructor = m_fieldInfo.FieldType.GetConstructor(new Type[] { typeof(int) });
                    if (null != constructor)
                    {
                        //--- string...
                        if (aelementType.Equals(typeof(string)))
                        {
                            m_arrayElementType = ElementType.String;
                        }
                        // --- DateTime...
                        else if (aelementType.Equals(typeof(System.DateTime)))
                        {
                            m_arrayElementType = ElementType.DateTime;
                        }
                        //--- parse method...
                        else if (null != (m_parseMethodInfoElement = FindParseMethodInfo(aelementType)))
                        {
                            m_arrayElementType = ElementType.ParseMethod;
                        }
                        //--- string constructor...
                        else if (null != (m_constructorInfoElement = FindConstructorInfo(aelementType)))
                        {
                            m_arrayElementType = ElementType.Constructor;
                        }
                        //--- wrong type....
                        else
                        {
                            throw new ATRegistryException(ResX.Ids_ATRegistryWrongUnitMemberArrayTypeObj);
                        }

                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Internal element type to translate between string and field/array element
        /// </summary>
        private enum ElementType
        {
            /// <summary>
            /// Unknown value
            /// </summary>
            Unknown,
            /// <summary>
            /// Type is string
            /// </summary>
            String,
            /// <summary>
            /// Type is string collection
            /// </summary>
            StringCollection,
            /// <summary>
            /// Use parse method
            /// </summary>
            ParseMethod,
            /// <summary>
            /// Use construtor
            /// </summary>
            Constructor,
            /// <summary>
            /// Use array
            /// </summary>
            Array,
            /// <summary>
            /// It is an enumeration
            /// </summary>
            Enum,
            /// <summary>
            /// Use date time
            /// </summary>
            DateTime,
        }
    }
}
