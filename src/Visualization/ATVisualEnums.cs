using System;

namespace CALBEREL.Atlas.Visualization
{
    // die Reihenfolge der VisualActions (Icons) wird hier festgelegt!
    // accessmanager.config und admin_icons.gif müssen die gleiche Reihenfolge haben!
    /// <summary>
    /// Enums for planned admin exec actions
    /// </summary>
    public enum ATVisualActionTypes
    {
        /// <summary>
        /// Values are implicit and run from 0, so inserting or reordering a member shifts the
        /// number of every later one.
        /// </summary>
        Unknown
        , ChangeVoicemailPIN
        , Create
        , Delete
        , Duplicate
        , Execute
        , Import
        , Lock
        , Move
        , Read
        , Release
        , Reset
        , ResetGateway
        , ResetLine
        , ResetPassword
        , ResetVoicemailPIN
        , Unlock
        , Update
        , DownloadedAndImported
    }

    /// <summary>
    /// Attribute for defining the visual action authorisation level.
    /// </summary>
    public enum ATVisualActionAuthorizationLevels
    {
        Administrator = 0,
        All = 1,
        User = 2
    }

    /// <summary>
    /// Defines whether an action is logged after or before its execution.
    /// </summary>
    [Flags]
    public enum ATVisualActionPrepareLoggingModes
    {
        /// <summary>
        /// Flags enum with no zero member. Combine both bits (0x3) to log both before and after.
        /// </summary>
        RaiseAfterExecute       = 0x1,
        RaiseBeforeExecute      = 0x2,
    }
}
