/*
 * Holds the outcome of checking a Graph app: whether fatal errors were found, whether it suits
 * calendar sync and VDir use, and an error text that AppendError extends.
 */
using System;

namespace CALBEREL.Atlas.Graph
{
    public class GraphAppEvalutationResult
    {
        public bool ContainsFatalErrors { get; set; }
        public bool IsCorrectlyConfiguredForCalendarSync { get; set; }
        public bool IsCorrectlyConfiguredForVDir { get; set; }
        public string Error { get; set; }

        public GraphAppEvalutationResult()
        {

        }

        public GraphAppEvalutationResult(bool a_containsFatalErrors, bool isCorrectlyConfigredCalendarApp, bool isCorrectlyConfigredVDirApp, string additionalErrorMessage)
        {
            ContainsFatalErrors = a_containsFatalErrors;
            IsCorrectlyConfiguredForCalendarSync = isCorrectlyConfigredCalendarApp;
            IsCorrectlyConfiguredForVDir = isCorrectlyConfigredVDirApp;
            Error = additionalErrorMessage;
        }

        public void AppendError(string a_error)
        {
            // A null Error counts as empty in the concatenation, so the first appended error
            // starts with a line break; each call adds one line.
            Error = Error + Environment.NewLine + a_error;
        }
    }
}
