using CALBEREL.Atlas.Resource;


namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Der Gültigsbereich "LocalMachine" definiert das der Wert des Schlüssels für alle Instanzen auf dieser Maschine, 
	/// für alle Benutzern, die sich auf diesem Computer anmelden, für alle Ordner die der LocalMachine-Registry-Set zugeordnet sind gültig ist.
	/// Der Gültigsbereich "CurrentUser" definiert das der Wert des Schlüssels für den Aktuellen Benutzer,
	/// für alle Instanzen auf allen Rechnern, für alle Ordner die der CurrentUser-Registry-Set zugeordnet sind gültig ist.
	/// Der Gültigsbereich "UserOnMachine" definiert das der Wert des Schlüssels für alle Instanzen auf dieser Maschine, 
	/// für den aktuellen Benutzer, für alle Ordner die der UserOnMachine-Registry-Set zugeordnet sind gültig ist.
	/// </summary>
	public class ATRegistryDepartments
	{
		/// <summary>
		/// Die Abteilungen.
		/// </summary>
		public enum Department
		{
			/// <summary>
			/// ungültiger Bereich
			/// </summary>
			NotDefined=-1,		
			/// <summary>
			/// Bereich auf dem lokalen Rechner
			/// </summary>
			LocalMachine = 0,
			/// <summary>
			/// Bereich für den aktuellen Benuzter
			/// </summary>
			CurrentUser = 1,
			/// <summary>
			/// Bereich für den aktuellen Benutzer auf einem bestimmten Rechner
			/// </summary>
			UserOnMachine = 2
		}

		/// <summary>
		/// ID der Abteilung für den lokalen Rechner
		/// </summary>
		public const int LocalMachineID = 0;

		/// <summary>
		/// ID der Abteilung für den aktuellen Benuzter
		/// </summary>
		public const int CurrentUserID = 1;

		/// <summary>
		/// ID der Abteilung für den aktuellen Benutzer auf einem bestimmten Rechner
		/// </summary>
		public const int UserOnMachineID = 2;

		/// <summary>
		/// Gibt die EnumID der Abteilung anhand des Namens zurück.
		/// </summary>
		/// <param name="a_name">Der Name der Abteilung.</param>
		/// <returns>Die ID.</returns>
		/// <exception cref="ATRegistryException">Wird geworfen, falls der Name nicht gefunden wurde.</exception>
		public static int GetEnumID(string a_name)
		{
			// Maps a department name to its numeric ID, which is also the index into the
			// department ID array of ATRegistrySetValue. Matching is exact and case-sensitive, and
			// it is fed with Department.ToString(), so renaming an enum member without changing
			// these labels makes the lookup throw.
			switch(a_name)
			{
				case "LocalMachine":
					return ATRegistryDepartments.LocalMachineID;
				case "CurrentUser":
					return ATRegistryDepartments.CurrentUserID;
				case "UserOnMachine":
					return ATRegistryDepartments.UserOnMachineID;
				// NotDefined and any unknown or null name land here and raise an
				// ATRegistryException; there is no fallback department.
				default:
					throw new ATRegistryException(ResX.Ids_RegistryNameNotInEnumObj);
			}
		}
	}
}
