namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Resource Access Helper for Service Control
	/// </summary>
	public static class ATCallCenterResXHelperSrv
	{
		/// <summary>
		/// Returns the text: "The data was modified. Select 'Apply' to apply the changes"
		/// </summary>
		/// <returns>The translated text.</returns>
		public static string GetErrDBConfigModifiedString() { return ResX.Ids_Err_DBConfigModified; }

		/// <summary>
		/// Returns the translated text "Standard"
		/// </summary>
		/// <returns>The translated text.</returns>
		public static string GetSoundDefaultString() { return ResX.Ids_SoundDefault; }

		/// <summary>
		/// Returns the translated text "None"
		/// </summary>
		/// <returns>The translated text.</returns>
		public static string GetSoundNoneString() { return ResX.Ids_SoundNone; }

		/// <summary>
		/// Returns the translated text "Ringback"
		/// </summary>
		/// <returns>The translated text.</returns>
		public static string GetSoundRingbackString() { return ResX.Ids_SoundRingback; }

		/// <summary>
		/// Returns the translated text "The size of the selected sound file exceeds the allowed maximum."
		/// </summary>
		public static string GetExceptionCallCenterSoundSize() { return ResX.Ids_ExceptionCallCenterSoundSize; }

		/// <summary>
		/// Returns the translated text "The sound file has to be between 2 and 15 seconds."
		/// </summary>
		public static string GetExceptionCallCenterSoundLength() { return ResX.Ids_ExceptionCallCenterSoundLength; }
	}
}
