/*
 * Describes one call center sound: its ID, file name, description, usage and language. Validate
 * checks the usage is a defined enum value and, only when asked, that a file name is present.
 * ToString gives a multi-line summary for diagnostics.
 */
using System;
using System.Text;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
    #region CCConfigurationSoundBase

    [Serializable]
    public class CCConfigurationSoundBase
    {
        #region Fields&Properties

        public Guid ID { get; private set; }

        public string FileName { get; set; }

        public string Description { get; set; }

        public ATCallCenterSoundUsage SoundUsage { get; set; }

        public ATCallCenterSoundLanguage SoundLanguage { get; set; }

        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_soundID">The unique identifier of the sound.</param>
        public CCConfigurationSoundBase(Guid a_soundID)
        {
            ID = a_soundID;
            
            // Empty defaults mean Validate(true) throws until FileName is set, while
            // Validate(false) still passes.
            FileName = "";
            Description = "";

            SoundUsage = ATCallCenterSoundUsage.None;
            SoundLanguage = ATCallCenterSoundLanguage.None; // this sound is usable regardless of a call's language
        }

        #region Public Methods

        /// <summary>
        /// a_all switches on the FileName check; SoundUsage is always checked, so a value cast from
        /// an undefined number throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Validate(bool a_all)
        {
            if (a_all && string.IsNullOrWhiteSpace(FileName))
            {
                throw new ArgumentNullException(nameof(FileName));
            }

            if (!Enum.IsDefined(typeof(ATCallCenterSoundUsage), SoundUsage))
            {
                throw new ArgumentOutOfRangeException(nameof(SoundUsage));
            }
        }

        /// <summary>
        /// Any exception while formatting is returned as its message rather than thrown.
        /// </summary>
        public override String ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetType().Name);
                sb.AppendLine(string.Format("\tID:{0}\n\tFileName:{1}\n\tDescription={2}\n\tSoundUsage={3}",
                              ID,
                              FileName,
                              Description,
                              SoundUsage));

                return sb.ToString();
            }
            catch (Exception excp)
            {
                return excp.Message;
            }
        }

        #endregion
    }
    #endregion
}
