/*
 * Describes one connected client as the server sees it: read-only facts about its machine,
 * process, operating system, user, versions and connection timing, plus calls to disconnect it and
 * to report an error, a new user language or changed server state flags for it.
 * IATConnectionServerControl and IConnectedClientsService pass these objects around.
 */
using System;
using System.Runtime.CompilerServices;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Connection
{
    public interface IATConnectionClientControl
    {
        string ToString();

        void Disconnect(string a_reason);

        DateTime ConnectionTime { get; }
        TimeSpan ConnectionDuration { get; }
        bool IsConnected { get; }
        string ComputerName { get; }
        string ConsoleIdentification { get; }
        bool IsRemoteClient { get; }
        bool IsTerminalServerSession { get; }
        bool Is64BitProcess { get; }
        bool Is64BitOperatingSystem { get; }
        OperatingSystem OSVersion { get; }
        ATClientIdentity User { get; }
        ATClientVersionInfo ClientVersion { get; }
        DateTime LicenseVersionDate { get; }
        DateTime LastIsAliveCheck { get; }
        string WcfSessionId { get; }
        string ApplicationName { get; }
        string ApplicationVersion { get; }
        string AtlasFileVersion { get; }
        ATClientInfo ClientInfo { get; }

        /// <summary>
        /// Callers normally pass only the exception, because the Caller attributes fill in the
        /// calling member, source file path and line number at the call site.
        /// </summary>
        void ReportEventError(Exception a_ex, [CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);
        void ReportNewUserLanguage(string a_language);
        void ReportServerInfoStateFlagsChanged(ATServerInfoStateFlags a_serverInfoStateFlags);
    }
}
