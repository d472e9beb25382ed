/*
 * Extends the sound configuration with the audio bytes and a UTC change time kept to whole
 * seconds, and adds a non-null Content check in front of the base validation.
 */
using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
    #region CCConfigurationSound

    [Serializable]
    public class CCConfigurationSound : CCConfigurationSoundBase
    {
        private DateTime m_changeDateUTC;

        /// <summary>
        /// Holds the content of the sound.
        /// </summary>
        public byte[] Content { get; set; }

        /// <summary>
        /// Last modification date of the sound.
        /// </summary>
        public DateTime ChangeDateUTC
        {
            get
            {
                return m_changeDateUTC;
            }
            set
            {
                // Drops sub-second precision and labels the value UTC without converting it, e.g.
                // 12:30:45.678 becomes 12:30:45.000 Utc; a local time is relabeled, not shifted.
                m_changeDateUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CCConfigurationSound(Guid a_soundID) : base(a_soundID)
        {
            // default settings
            ChangeDateUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// A null Content throws before the base checks run.
        /// </summary>
        public override void Validate(bool a_all)
        {
            if (Content == null)
            {
                throw new ArgumentNullException(nameof(Content));
            }

            base.Validate(a_all);
        }
    }

    #endregion
}
