namespace CALBEREL.Atlas
{
	public static partial class ATServices
	{
		/// <summary>
		/// Well-known objects of the STUN/TURN settings.
		/// </summary>
		public static class StunTurn
		{
			/// <summary>
			/// The container cn=StunTurn of the STUN/TURN settings below the configuration root.
			/// </summary>
			public static readonly ATGuid GuidContainer = new ATGuid("6c1d0a52-3f87-4b4e-9d2a-5b7e0c91f3a4");
		}
	}
}
