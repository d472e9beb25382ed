/*
 * Signals an app that already exists; it adds no data and only passes the message and inner
 * exception on to Exception.
 */
using System;

namespace CALBEREL.Atlas.Graph
{
    [Serializable]
    public class GraphAppAlreadyExistsException : Exception
    {
        public GraphAppAlreadyExistsException()
        {
        }

        public GraphAppAlreadyExistsException(string message) : base(message)
        {
        }

        public GraphAppAlreadyExistsException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
