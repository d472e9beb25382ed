/*
 * A serializable exception with no members of its own. Its three constructors pass the message and
 * inner exception to Exception.
 */
using System;

namespace CALBEREL.Atlas.Graph
{
    [Serializable]
    public class InvalidGraphAppCredentialException : Exception
    {
        public InvalidGraphAppCredentialException()
        {
        }

        public InvalidGraphAppCredentialException(string message) : base(message)
        {
        }

        public InvalidGraphAppCredentialException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
