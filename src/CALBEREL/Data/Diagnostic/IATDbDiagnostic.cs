/*
 * Declares a contract for a database diagnostic run. Init receives configuration, schema and log
 * file paths, and StartDiagnostic runs the check; both return an ATDbDiagnosticResult of Ok,
 * Canceled or Error. Progress and individual findings are reported through the two events.
 */
using System.Diagnostics.CodeAnalysis;

namespace CALBEREL.Data.Diagnostic
{
    /// <vcsOptional>true</vcsOptional>
    public enum ATDbDiagnosticResult
    {
        Ok = 0,
        Canceled = 1,
        Error = 2
    }
    public enum ATDbDiagnosticMessageType
    {
        Error = 0,
        Warning = 1,
        Message = 2
    }
    // Delegates
    public delegate void ATOnDiagnosticProcessEventHandler(int a_testNo, string a_sTestName, int a_procent, string a_sStatusText);
    /// <summary>
    /// Reports one finding under a key, with its text and a type of Error, Warning or Message.
    /// </summary>
    public delegate void ATOnDiagnosticErrorEventHandler(string a_key, string a_errorText, ATDbDiagnosticMessageType a_type);

    public interface IATDbDiagnostic
    {
        event ATOnDiagnosticProcessEventHandler OnDiagnosticProcess;
        event ATOnDiagnosticErrorEventHandler OnDiagnosticError;

        ATDbDiagnosticResult Init(string a_sConfigFile, string a_sSchemaFile, string a_sLogFile);
        ATDbDiagnosticResult StartDiagnostic();
        void Cancel();
    }
}
