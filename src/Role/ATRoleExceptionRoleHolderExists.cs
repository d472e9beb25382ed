using System;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Role
{
	/// <summary>
	/// Dieser Fehler tritt beim Anlegen einer Rolle auf,falls diese bereits vorhanden ist.
	/// </summary>
	[Serializable]
	public class ATRoleExceptionRoleHolderExists : ATRoleException
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_descr">Fehlermeldung.</param>
		public ATRoleExceptionRoleHolderExists(CALBEREL.Atlas.Resource.ATResourceString a_descr): base(a_descr)
		{}

		/// <summary>
		/// Konstruktor für die De-Serialisierung.
		/// </summary>
		/// <param name="a_info">Klasse,dass die zu de-serialisierenden Daten bereitstellt. </param>
		/// <param name="a_context">Typ des Kontextes.</param>
		protected ATRoleExceptionRoleHolderExists( System.Runtime.Serialization.SerializationInfo a_info, System.Runtime.Serialization.StreamingContext a_context  ) : base(a_info,a_context)
		{

		}
	}
}
