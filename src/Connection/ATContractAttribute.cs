using System;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// Marks an interface as a contract that the server hands out through its object factory,
    /// naming the contract type and, where it has one, its callback contract type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public class ATContractAttribute : Attribute
    {
        private readonly Type m_contractType;
        private readonly Type m_callbackContractType;

        /// <summary>
        /// a_callbackContractType is null for a contract without callbacks.
        /// </summary>
        public ATContractAttribute(Type a_contractType, Type a_callbackContractType = null)
        {
            m_contractType = a_contractType;
            m_callbackContractType = a_callbackContractType;
        }

        /// <summary>
        /// The contract type.
        /// </summary>
        public Type ContractType
        {
            get { return m_contractType; }
        }

        /// <summary>
        /// The callback contract type, or null.
        /// </summary>
        public Type CallbackContractType
        {
            get { return m_callbackContractType; }
        }
    }
}
