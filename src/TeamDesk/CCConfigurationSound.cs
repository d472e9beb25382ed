using System;
namespace CALBEREL.Atlas.TeamDesk
{
	/// <summary>
	/// This is a sound that carries its file bytes. Content must be non-null, while an empty array
	/// is still accepted.
	/// </summary>
	[Serializable]
	public class CCConfigurationSound : CCConfigurationSoundBase
	{
		private DateTime m_changeDateUTC;
		/// <summary>
		/// Gets or sets the sound file content of this configuration sound.
		/// </summary>
		public byte[] Content { get; set; }

		/// <summary>
		/// Gets or sets the change date (UTC) of this configuration sound.
		/// </summary>
		public DateTime ChangeDateUTC
		{
			get { return m_changeDateUTC; }
			// Milliseconds are dropped and the kind is forced to UTC without any conversion, so a
			// local time keeps its clock value but is relabelled as UTC.
			set { this.m_changeDateUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
		}

		/// <summary>
		/// Create a new instance of the <see cref="CCConfigurationSound"/> class for the give parameters.
		/// </summary>
		/// <param name="a_soundID">The sound id of this configuration sound.</param>
		public CCConfigurationSound(Guid a_soundID)
			: base(a_soundID)
		{
            this.ChangeDateUTC = DateTime.UtcNow;
		}

		/// <summary>
		/// Validates the configuration sound.
		/// </summary>
		/// <param name="a_all">Determines whether to validate all properties.</param>
		public override void Validate(bool a_all)
		{
			if (this.Content == null)
			{
				throw new ArgumentNullException("Content");
			}

			base.Validate(a_all);
		}
	}
}
