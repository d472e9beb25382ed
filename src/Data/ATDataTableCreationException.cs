using System;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// This exception is thrown when a table to create could not be created.
    /// </summary>
    [Serializable]
    public class ATDataTableCreationException : ATDataException
    {
        /// <summary>
        /// This is the table name that the creation routine could not create.
        /// </summary>
        protected String m_table;

        /// <summary>
        /// This is the constructor. It takes the table for which creation
        /// resulted in an exception as argument.
        /// </summary>
        public ATDataTableCreationException(String a_table) : 
            base(ATDataTableCreationException.GenerateMessage(a_table))                        
        {
            // The table name is kept for the Table property; the message is already built from it.
            m_table = a_table;
        }

        /// <summary>
        /// This is the constructor. It takes the table for which creation
        /// resulted in an exception as argument. The inner exception is the
        /// exception that has been thrown by the system
        /// </summary>
        public ATDataTableCreationException(String a_table, Exception a_innerException) : 
            base(ATDataTableCreationException.GenerateMessage(a_table), a_innerException)
        {
            // Same as above, with the inner exception attached.
            m_table = a_table;
        }

        /// <summary>
        /// This is the serialization constructor.
        /// </summary>
        protected ATDataTableCreationException(System.Runtime.Serialization.SerializationInfo a_info,
            System.Runtime.Serialization.StreamingContext a_context) : base(a_info, a_context)
        {
        }

        /// <summary>
        /// Returns the table for which creation resulted in an exception.
        /// </summary>
        public String Table
        {
            get
            {
                // Null after deserialization, because the serialization constructor does not
                // restore this field.
                return m_table;
            }
        }

        /// <summary>
        /// This method generates the message for the exception
        /// </summary>
        private static ATResourceString GenerateMessage(String a_table)
        {
            // The message comes from the resource layer, formatted with the table name.
            return ResX.Ids_ATDataTableCreationExceptionObj(a_table);
        }
    }
}
