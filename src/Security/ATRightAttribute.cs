using System;

namespace CALBEREL.Atlas.Security
{
	/// <summary>
	/// This attribute is set on a component container.
	/// </summary>
	[Serializable]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ATRightAttribute : CALBEREL.Atlas.ATNamedAttributeBase
    {
        private string[] m_privileges;

        private ATPrivilegeBits m_privilegeBits;

        private ATRightAttribute m_topOverridenRight;

        /// <summary>
        /// This is the right if this attribute is overriden.
        /// </summary>
        private string m_virtualRight = "";

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="a_name"></param>
        public ATRightAttribute(string a_name) : base(a_name)
        {
            // The default privilege is "XSPrivilegAllAllowed". If that name is not registered yet,
            // the bits come out empty.
            m_privileges = new string[] { "XSPrivilegAllAllowed" };
            m_privilegeBits = ATPrivilegeBits.BuildPrivilegeBits(m_privileges);
        }

        public string[] Privileges
        {
            get
            {
                return (m_privileges);
            }

            set
            {
                // Setting Privileges rebuilds the bits immediately, so both stay in step. The bits
                // reflect the registry at the time of assignment.
                m_privileges = value;
                m_privilegeBits = ATPrivilegeBits.BuildPrivilegeBits(m_privileges);
            }
        }

        public ATPrivilegeBits PrivilegeBits
        {
            get
            {
                return m_privilegeBits;
            }
        }

        /// <summary>
        /// Virtual Right.
        /// </summary>
        public string VirtualRight
        {
            get { return m_virtualRight; }
            set { m_virtualRight = value; }
        }

        /// <summary>
        /// topOverridenRight
        /// </summary>
        public ATRightAttribute TopOverridenRight
        {
            get { return m_topOverridenRight; }
            set { m_topOverridenRight = value; }
        }
    }
}
