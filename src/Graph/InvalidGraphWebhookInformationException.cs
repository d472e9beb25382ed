/*
 * A serializable exception with no members of its own. Like the credential exception, its
 * constructors only pass the message and inner exception to Exception.
 */
using System;

namespace CALBEREL.Atlas.Graph
{
    [Serializable]
    public class InvalidGraphWebhookInformationException : Exception
    {
        public InvalidGraphWebhookInformationException()
        {
        }
        public InvalidGraphWebhookInformationException(string message) : base(message)
        {
        }

        public InvalidGraphWebhookInformationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
