/*
 * Signals an app that cannot be found; it adds no data and only passes the message and inner
 * exception on to Exception.
 */
using System;

namespace CALBEREL.Atlas.Graph
{
    [Serializable]
    public class GraphAppDoesNotExistException : Exception
    {
        public GraphAppDoesNotExistException()
        {
        }

        public GraphAppDoesNotExistException(string message) : base(message)
        {
        }

        public GraphAppDoesNotExistException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
