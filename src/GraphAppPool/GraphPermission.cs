using System.Runtime.Serialization;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// All available Microsoft Graph permissions
    /// </summary>
    [DataContract(Name = nameof(GraphPermission))]
    public enum GraphPermission
    {
        #region User Permission Group
        #region Permissions for Groupware

        /// <summary>
        /// Represents Graph permission to read calendars
        /// </summary>
        [EnumMember]
        CalendarsRead,

        /// <summary>
        /// Represents Graph permission to write calendars
        /// </summary>
        [EnumMember]
        CalendarsWrite,

        /// <summary>
        /// Represents Graph permission to read contacts
        /// </summary>
        [EnumMember]
        ContactsRead,

        /// <summary>
        /// Represents Graph permission to write contacts
        /// </summary>
        [EnumMember]
        ContactsWrite,
        #endregion Permissions for Groupware

        #region Permissions for shared contacts and calendars
        /// <summary>
        /// Represents Graph permission to read shared contacts and calendars
        /// </summary>
        [EnumMember]
        CalendarsReadShared,

        /// <summary>
        /// Represents Graph permission to write shared contacts and calendars
        /// </summary>
        [EnumMember]
        CalendarsWriteShared,

        /// <summary>
        /// Represents Graph permission to read shared contacts and calendars
        /// </summary>
        [EnumMember]
        ContactsReadShared,

        /// <summary>
        /// Represents Graph permission to write shared contacts and calendars
        /// </summary>
        [EnumMember]
        ContactsWriteShared,
        #endregion Permissions for shared contacts and calendars

        #region general user permissions
        /// <summary>
        /// Represents Microsoft Graph permission to read mailbox settings.
        /// </summary>
        [EnumMember]
        MailboxSettingsRead,

        /// <summary>
        /// Represents Microsoft Graph permission to write mailbox settings.
        /// </summary>
        [EnumMember]
        MailboxSettingsWrite,
        #endregion general user permissions
        #endregion User Permission Group

        #region Admin Permission Group

        /// <summary>
        /// Represents Microsoft Graph permission to read all user profiles.
        /// </summary>
        [EnumMember]
        UserReadAll,

        /// <summary>
        /// Represents Microsoft Graph permission to write all user profiles.
        /// </summary>
        [EnumMember]
        UserWriteAll,
        #endregion Admin Permission Group
    }
}
