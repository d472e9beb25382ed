using System;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// Marks a WCF contract whose exceptions are shielded from the client.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public class ATWcfShieldExceptionsAttribute : Attribute
    {
        private readonly bool m_shieldExceptions;
        private readonly bool m_enforceExceptionCheck;

        /// <summary>
        /// Shields exceptions without enforcing the exception check.
        /// </summary>
        public ATWcfShieldExceptionsAttribute() : this(true, false)
        {
        }

        /// <summary>
        /// Sets ShieldExceptions and EnforceExceptionCheck.
        /// </summary>
        public ATWcfShieldExceptionsAttribute(bool a_shieldExceptions, bool a_enforceExceptionCheck)
        {
            m_shieldExceptions = a_shieldExceptions;
            m_enforceExceptionCheck = a_enforceExceptionCheck;
        }

        /// <summary>
        /// Whether exceptions are shielded from the client.
        /// </summary>
        public bool ShieldExceptions
        {
            get { return m_shieldExceptions; }
        }

        /// <summary>
        /// Whether the exception check is enforced.
        /// </summary>
        public bool EnforceExceptionCheck
        {
            get { return m_enforceExceptionCheck; }
        }
    }
}
