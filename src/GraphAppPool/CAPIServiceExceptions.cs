/*
 * Declares two exception types for the graph app pool: one for invalid webhook information and one
 * for invalid app credentials. Neither adds fields or logic; each constructor only passes its
 * message and inner exception to System.Exception.
 */
using System;
using static System.Collections.Specialized.BitVector32;

namespace CALBEREL.Atlas.GraphAppPool
{
    [Serializable]
    public class InvalidGraphWebhookInformationException : Exception
    {
        public InvalidGraphWebhookInformationException() { }
        public InvalidGraphWebhookInformationException(string message) : base(message) { }
        public InvalidGraphWebhookInformationException(string message, Exception innerException) : base(message, innerException) { }

    }



    /// <summary>
    /// Like the webhook exception above, it holds no state of its own, so the Serializable mark
    /// needs no extra serialization code.
    /// </summary>
    [Serializable]
    public class InvalidGraphAppCredentialException : Exception
    {
        public InvalidGraphAppCredentialException() { }
        public InvalidGraphAppCredentialException(string message) : base(message) { }
        public InvalidGraphAppCredentialException(string message, Exception innerException) : base(message, innerException) { }

    }
}
