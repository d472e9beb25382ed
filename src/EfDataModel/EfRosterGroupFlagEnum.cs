using System;

namespace CALBEREL.Atlas.EfDataModel
{
    /// <summary>
    /// "Enum-Flags"-Einschränkungen für die Zugriffsrechte auf eine RosterGroup
    /// </summary>
    [Flags]
    public enum EfRosterGroupFlagEnum : int
    {
        /// <summary>
        /// Es sind keine Einstellungen vorhanden. Eine freie Nutzung der RosterGroup ist möglich.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// DialGroup
        /// </summary>
        DialGroup = 0x01,

        /// <summary>
        /// Standard-Gruppe
        /// </summary>
        IsDefault = 0x02,

        /// <summary>
        /// Geteilte ServerGruppe einer Standard-Gruppe
        /// </summary>
        IsSharedServerGroup = 0x04
    }
}
