using System;

namespace CALBEREL.Atlas.Settings
{
    /// <summary>
    /// Definiert eine Einstellung, die in der Datenbank gespeichert werden soll.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ATUserSettingsUnitAttribute : Attribute
    {
        /// <summary>
        /// With no argument a unit is read-only by default; pass false to allow the stored value to
        /// be changed.
        /// </summary>
        public ATUserSettingsUnitAttribute()
            : this(true)
        { }
        /// <param name="readOnly">Gibt an, ob die Einstellung schreibgeschützt ist.</param>
        public ATUserSettingsUnitAttribute(bool readOnly)
        {
            ReadOnly = readOnly;
        }

        /// <summary>
        /// Liest oder schreibt ob die in der Datenbank gespeicherte Einstellung verändert werden darf.
        /// </summary>
        public bool ReadOnly { get; private set; }
    }
}
