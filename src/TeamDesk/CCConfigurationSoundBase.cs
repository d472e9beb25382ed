using System;
using System.Text;
namespace CALBEREL.Atlas.TeamDesk
{
	/// <summary>
	/// This is sound metadata without content. New instances have usage Unknown, which still has to
	/// be a defined enum value to pass Validate.
	/// </summary>
	[Serializable]
	public class CCConfigurationSoundBase
	{
		/// <summary>
		/// Gets the ID of the queue configuration sound.
		/// </summary>
		public Guid ID { get; private set; }
		/// <summary>
		/// Gets or sets the file name of the queue configuration sound within the container.
		/// </summary>
		/// <remarks>
		/// If a configuration sound inherits the polymorphic behavior of this class throwing an exception when invoked will not work properly.
        /// A different way to do this is invoking the overriden method <see cref="CCConfigurationSoundBase.Validate(bool)"/>.
		/// </remarks>
		public string FileName { get; set; }
		/// <summary>
		/// Gets or sets the description of the queue configuration sound.
		/// </summary>
		/// <remarks>
		/// If a configuration sound inherits the polymorphic behavior of this class throwing an exception when invoked will not work properly.
		/// A different way to do this is invoking the overriden method <see cref="CCConfigurationSoundBase.Validate(bool)"/>.
		/// </remarks>
		public string Description { get; set; }
		/// <summary>
		/// Gets or sets the sound ussage of the queue configuration sound.
		/// </summary>
		/// <remarks>
		/// If a configuration sound inherits the polymorphic behavior of this class throwing an exception when invoked will not work properly.
		/// A different way to do this is invoking the overriden method <see cref="CCConfigurationSoundBase.Validate(bool)"/>.
		/// </remarks>
		public ATCallCenterSoundUsage SoundUsage { get; set; }
		/// <summary>
		/// Gets or sets the sound language of the queue configuration sound.
		/// </summary>
		public ATCallCenterSoundLanguage SoundLanguage { get; set; }
		
		/// <summary>
		/// Create a new instance of the <see cref="CCConfigurationSoundBase"/> class for the give parameters.
		/// </summary>
		/// <param name="a_soundID">The id of the queue configuration sound.</param>
		public CCConfigurationSoundBase(Guid a_soundID)
		{
			this.ID = a_soundID;
			this.FileName = "";
            this.Description = "";
            this.SoundUsage = ATCallCenterSoundUsage.Unknown;
            this.SoundLanguage = ATCallCenterSoundLanguage.English;
		}

		/// <summary>
		/// Validates the queue configuration sound.
		/// </summary>
        /// <param name="a_all">Determines whether to validate all properties.</param>
		public virtual void Validate(bool a_all)
		{
			// The file name is only required when a_all is true; queue code calls this with false.
			if (a_all)
			{
				if (string.IsNullOrWhiteSpace(this.FileName))
				{
					throw new ArgumentNullException("FileName");
				}
			}

			// This rejects out-of-range enum values, for example ones produced by a cast or by
			// deserialization.
			if (!Enum.IsDefined(typeof(ATCallCenterSoundUsage), this.SoundUsage))
			{
				throw new ArgumentOutOfRangeException("SoundUsage");
			}
		}
        /// <summary>
        /// Returns the compiled configuraiton as text
        /// </summary>
        public override string ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetType().Name);
                sb.AppendLine(String.Format("\tID:{0}\n\tFileName:{1}\n\tDescription={2}\n\tSoundUsage={3}",
                                  ID,
                                  FileName,
                                  Description,
                                  SoundUsage));                                  
                return sb.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
	}
}
