/*
 * A serializable settings object identified by a Guid, whose Name and Description are kept as
 * trimmed, non-null strings. Equality requires the same concrete type, Guid, Name and Description,
 * and then compares unit-marked properties and nested settings by reflection. The hash uses only
 * the Guid, which equal objects always share. Clone copies the object shallowly under a new Guid.
 */
using System;
using System.Reflection;

namespace CALBEREL.Atlas.Settings
{
    [Serializable]
    public class ATUserSettings : IATUserSettings
    {
        private string m_desciption;
        private string m_name;

        public ATUserSettings(ATGuid guid)
        {
            // Assigning through the setters turns null into String.Empty, so Name and Description
            // are never null and Equals can call Equals on them directly.
            Description = null;
            Guid = guid;
            // An empty container Guid marks a user setting; ATUserSettingsManager.Save creates or
            // saves under a container only when this Guid is non-empty.
            GuidTemplateContainer = ATGuid.EmptyGuid();
            Name = null;
        }

        #region IATUserSettings Members
        public string Description
        {
            get { return m_desciption; }
            set
            {
                // Example: " Lobby " is stored as "Lobby".
                if (value == null)
                    m_desciption = String.Empty;
                else
                    m_desciption = value.Trim();
            }
        }
        public ATGuid Guid { get; private set; }
        public ATGuid GuidTemplateContainer { get; set; }
        public string Name
        {
            get { return m_name; }
            set
            {
                if (value == null)
                    m_name = String.Empty;
                else
                    m_name = value.Trim();
            }
        }
        #endregion

        /// <summary>
        /// Recursive comparison over the instance properties: a property marked as a settings unit
        /// makes the objects unequal where its two values differ (compared with Equals); nested
        /// settings (see ATUserSettingsManager.IsSettingsReference) are compared the same way.
        /// </summary>
        private static bool UnitsEqual(object parentA, object parentB)
        {
            PropertyInfo[] properties = parentA.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
            for (int i = 0; i < properties.Length; i++)
            {
                object valueA = properties[i].GetValue(parentA);
                object valueB = properties[i].GetValue(parentB);

                if (properties[i].GetCustomAttribute<ATUserSettingsUnitAttribute>() != null)
                {
                    // Object.Equals treats two nulls as equal and otherwise calls the value's own
                    // Equals.
                    if (!Object.Equals(valueA, valueB))
                        return false;
                }
                else if (ATUserSettingsManager.IsSettingsReference(properties[i].PropertyType) && (valueA != null || valueB != null))
                {
                    if (valueA == null || valueB == null || !UnitsEqual(valueA, valueB))
                        return false;
                }
            }
            return true;
        }

        #region Object Members
        public override bool Equals(Object obj)
        {
            IATUserSettings settings = null;
            // The exact-type check means UnitsEqual can read every property of this type from obj,
            // and it keeps a subclass instance from comparing equal to its base.
            if ((settings = obj as IATUserSettings) != null && obj.GetType() == GetType())
            {
                if (settings.Guid.Equals(Guid) && settings.Description.Equals(Description) && settings.Name.Equals(Name))
                {
                    return UnitsEqual(this, obj);
                }
            }

            return false;
        }
        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }
        #endregion


        public IATUserSettings Clone(ATGuid guid)
        {
            // MemberwiseClone is shallow, so nested settings objects are shared by the clone and
            // the original, and changing one changes the other.
            ATUserSettings clone = (ATUserSettings)MemberwiseClone();
            clone.Guid = guid;
            return clone;
        }
    }
}
