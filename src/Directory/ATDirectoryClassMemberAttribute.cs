using System;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
	/// Attribute to be applied to all members in a class derived
	/// from <c>ATDirectoryClass</c>. The attribute specifies whether 
	/// the member may be read from and write to the directory and
	/// optionally may specify attributes of the member residing in the 
	/// directory like a default value.
	/// </summary>
	[AttributeUsage ( AttributeTargets.Field, AllowMultiple = false) ]
	public class ATDirectoryClassMemberAttribute : Attribute
	{
	    /// <summary>
	    /// PropertyType accepts only this value or TypeDN; this one is the default.
	    /// </summary>
	    public const string TypeString = "string";
	    public const string TypeDN = "dn";

		/// <summary>
		/// Constructs an object describing an member's attributes
		/// </summary>
		/// <param name="a_propertyName"></param>
		public ATDirectoryClassMemberAttribute ( string a_propertyName) : base ()
		{
			m_propertyName = a_propertyName;
		}


		/// <summary>
		/// Constructs an object describing an member's attributes
		/// </summary>
		/// <param name="a_propertyName"></param>
        /// <param name="a_dataLength"></param>
        public ATDirectoryClassMemberAttribute(string a_propertyName, int a_dataLength)
            : base()
		{
			m_propertyName = a_propertyName;
			// Goes through the DataLength setter, so the value is clamped there.
			DataLength = a_dataLength;
		}


	    /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public string PropertyName { get { return m_propertyName; } }


        /// <summary>
        /// Gets or sets the type of the property.
        /// </summary>
        public string PropertyType
        {
            get { return m_propertyType; }

            set
            {
                // Any other value, including null, throws, and the previous type is kept.
                if (value == TypeString || value == TypeDN)
                    m_propertyType = value;
                else
                    throw new ArgumentException(
                        ResX.Ids_ATDirectoryClassMemberAttribute,
                        "PropertyType");
            }
        } // PropertyType


		/// <summary>
		/// Gets or sets the default values applied to the attribute
		/// of the directory may be <c>null</c>.
		/// </summary>
		public string[] DefaultValue
		{
			get 
			{
				return m_defaultValue;
			}

			set 
			{
				m_defaultValue = value;
			}
		}


		/// <summary>
		/// Gets or sets the maximum length of the attribute in the directoy,
		/// limited to 4.000 by LDAP, -1 means no limitation and saved as binary.
        /// Implemented as LDAP_SYNTAX_OCTET_STRING.
		/// </summary>
		public int DataLength
		{
			get 
			{
				return m_DataLength;
			}

			// Normalises the length: -1 and any value below 1 become -1 (unlimited). Values above
			// 4000 become 4000; for example 5000 becomes 4000, 0 becomes -1, and 250 stays 250.
			set
			{
				if (value == -1)
				{
					m_DataLength = (int)value;
				} 
				else if ((int)value < 1)
				{
					m_DataLength = -1;
				}
				else if ((int)value > 4000)
				{
					m_DataLength = 4000;
				}
				else
				{
					m_DataLength = (int)value;
				}
			}
		}


		/// <summary>
		/// Gets or sets the flag whether the attribute of the directory is 
		/// indexed, default <c>false</c>.
		/// </summary>
		public bool Index
		{
			get 
			{
				return m_bIndex;
			}

			set 
			{
				m_bIndex = value;
			}
		}


		/// <summary>
		/// Gets or sets the flag whether to add a trigger and a column to support
        /// comparisons without case sensitivity, default is 'false'.
		/// </summary>
		public bool CompareWithoutLower
		{
			get 
			{
				return m_bCompareWithoutLower;
			}

			set 
			{
				m_bCompareWithoutLower = value;
			}
		}


		protected string[] m_defaultValue = null;
		/// <summary>
		/// Stays 0 when only the one-argument constructor is used, because the setter never runs.
		/// </summary>
		protected int m_DataLength;
		protected bool m_bIndex = false;
		protected bool m_bCompareWithoutLower = false;
		protected string m_propertyName = "";
        protected string m_propertyType = TypeString;
	}
}
