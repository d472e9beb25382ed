/*
 * Defines the exception types of the logging module. ATLogException is a base whose constructors
 * are protected, so only derived types are created. Several specific exceptions build on it or
 * directly on ATException. Each carries an ATResourceString message and is marked serializable;
 * the types with a serialization constructor can be restored from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Log
{
    /// <summary>
    /// Basisklasse der Log-Exceptions.
    /// </summary>
    [Serializable()]
    public class ATLogException : ATException
    {
        protected ATLogException()
            : base()
        {
        }

        protected ATLogException(ATResourceString a_message)
            : base(a_message)
        {
        }

        protected ATLogException(ATResourceString a_message, System.Exception a_innerException)
            : base(a_message, a_innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor; derived types pass their own SerializationInfo and
        /// StreamingContext through to it.
        /// </summary>
        protected ATLogException(System.Runtime.Serialization.SerializationInfo a_info, System.Runtime.Serialization.StreamingContext a_context)
            : base(a_info, a_context)
        {
        }
    }


    /// <summary>
    /// Can be created only within its own assembly, through the internal constructor.
    /// </summary>
    [Serializable()]
    public class ATLogExceptionNoLogCategory : ATLogException
    {
        /// <summary>
        /// Standard Exception mit einer übergebenen Fehlermeldung
        /// </summary> 
        internal ATLogExceptionNoLogCategory(ATResourceString a_message)
            : base(a_message)
        {
        }

        /// <summary>
        /// Deserialisieren der Exception
        /// </summary>
        /// <param name="a_info">Serialisierungsinfo</param>
        /// <param name="a_context">Kontext</param>
        protected ATLogExceptionNoLogCategory(SerializationInfo a_info, StreamingContext a_context)
            : base(a_info, a_context)
        {
        }
    }

    /// <summary>
    /// Exception wird geschmissen wenn an die Attribute der falsche Parameter übergeben wird
    /// </summary>
    [Serializable()]
    public class ATLogExceptionWrongAttributeParameters : ATLogException
    {
        /// <summary>
        /// Exception mit einer übergebenen Fehlermeldung
        /// </summary>
        /// <param name="a_message">Fehlermeldung</param>
        internal ATLogExceptionWrongAttributeParameters(ATResourceString a_message)
            : base(a_message)
        {
        }

        /// <summary>
        /// Deserialisieren der Exception
        /// </summary>
        /// <param name="a_info">Serialisierungsinfo</param>
        /// <param name="a_context">Kontext</param>
        protected ATLogExceptionWrongAttributeParameters(SerializationInfo a_info, StreamingContext a_context)
            : base(a_info, a_context)
        {
        }
    }

    /// <summary>
    /// Derives from ATException directly, so a catch for ATLogException does not catch it; only the
    /// parameterless constructor is public.
    /// </summary>
    [Serializable()]
    public class ATLogExceptionInvalidHandler : ATException
    {
        public ATLogExceptionInvalidHandler()
            : base()
        {
        }

        protected ATLogExceptionInvalidHandler(ATResourceString a_message)
            : base(a_message)
        {
        }

        protected ATLogExceptionInvalidHandler(ATResourceString a_message, System.Exception a_innerException)
			: base(a_message, a_innerException)
		{
		}
	}

    /// <summary>
    /// Also outside the ATLogException hierarchy; it can be created publicly with or without a
    /// message, while the form with an inner exception is protected.
    /// </summary>
    [Serializable()]
    public class ATLogExceptionLogHandlerChanged : ATException
    {
        public ATLogExceptionLogHandlerChanged()
			: base()
		{
		}

        public ATLogExceptionLogHandlerChanged(ATResourceString a_message)
			: base(a_message)
		{
		}

        protected ATLogExceptionLogHandlerChanged(ATResourceString a_message, System.Exception a_innerException)
			: base(a_message, a_innerException)
		{
		}
	}
}
