using System;

namespace CALBEREL.Atlas.Graph.GraphAppTesting
{
    public class GraphAppTestResultBase
    {
        public GraphAppTestResultBase(bool isSuccess, Exception error = null, string errorDisplayMessage = "")
        {
            IsSuccess = isSuccess;
            Error = error;
            // With no display message given, error.Message is used, or null if there is also no
            // error. For example, (false, ex) gives ex.Message.
            ErrorDisplayMessage = String.IsNullOrEmpty(errorDisplayMessage) ? (error != null) ? error.Message : null : errorDisplayMessage; 
        }

        public bool IsSuccess { get; private set; }
        public Exception Error { get; private set; }
        public string ErrorDisplayMessage { get; set; }
    }
}
