/*
 * Holds the outcome of checking a Graph app's configuration: a fatal-error flag, whether the app
 * suits calendar sync and VDir use, and the collected error text.
 */
using System;

namespace CALBEREL.Atlas.GraphAppPool
{
    public class GraphAppEvalutationResult
    {
        public GraphAppEvalutationResult() { }
        public GraphAppEvalutationResult(bool a_containsFatalErrors, bool isCorrectlyConfigredCalendarApp, bool isCorrectlyConfigredVDirApp, string additionalErrorMessage)
        {
            ContainsFatalErrors = a_containsFatalErrors;
            IsCorrectlyConfiguredForCalendarSync = isCorrectlyConfigredCalendarApp;
            IsCorrectlyConfiguredForVDir = isCorrectlyConfigredVDirApp;
            Error = additionalErrorMessage;
        }

        public bool ContainsFatalErrors { get; set; }

        public bool IsCorrectlyConfiguredForCalendarSync { get; set; }

        public bool IsCorrectlyConfiguredForVDir { get; set; }

        public string Error { get; set; }

        /// <summary>
        /// A line break is always added before the new text, so if Error was null or empty the
        /// result starts with a line break.
        /// </summary>
        public void AppendError(string a_error)
        {
            Error = Error + Environment.NewLine + a_error;
        }
    }
}
