using CALBEREL.Atlas.Resource;


namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Entählt die Enumeration der Typen für eine ATRegistrySet.
	/// </summary>
	public class ATRegistrySetTypes
	{
		/// <summary>
		/// Die Arten einer ATRegistrySet.
		/// </summary>
		public enum Types
		{
			/// <summary>
			/// Kann nicht in den Registry gespeichert werden, definiert nur das Aussehen von expliziten Registrytbaum
			/// </summary>
			AbstractBaseClass,	
			/// <summary>
			/// Oberste Ebene
			/// </summary>
			RegistrySetRoot,
			/// <summary>
			/// Kann nur genau einmal im Registry vorhanden sein. 
			/// </summary>
			RegistrySetSingelton,
			/// <summary>
			/// Kann während der Laufzeit eindeutige Instanzen für eine Klasse erstellen. 
			/// </summary>
			RegistrySetArray
		}
	}
}
