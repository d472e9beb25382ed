namespace CALBEREL.Atlas.Mapi
{
	/// <summary>
	/// How a MAPI profile is obtained. The values are the ProfileType constants of
	/// ATMAPIAtlasConfigUms.
	/// </summary>
	public enum ATMAPIProfileType
	{
		profileTypeUndefined = 0,
		profileTypeCreateTemporary = 1,
		profileTypeCreatePersistent = 2,
		profileTypeUseExisting = 3,
		profileTypeUseDefault = 4,
	}
}
