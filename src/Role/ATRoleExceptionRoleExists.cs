using System;

namespace CALBEREL.Atlas.Role
{
	/// <summary>
	/// Dieser Fehler tritt beim Anlegen einer Rolle auf,falls diese bereits vorhanden ist.
	/// </summary>
	[Serializable]
	public class ATRoleExceptionRoleExists : ATRoleException
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_descr">Fehlermeldung.</param>
		public ATRoleExceptionRoleExists(CALBEREL.Atlas.Resource.ATResourceString a_descr): base(a_descr){}

		/// <summary>
		/// Konstruktor für die De-Serialisierung.
		/// </summary>
		/// <param name="a_info">Klasse,dass die zu de-serialisierenden Daten bereitstellt. </param>
		/// <param name="a_context">Typ des Kontextes.</param>
		protected ATRoleExceptionRoleExists( System.Runtime.Serialization.SerializationInfo a_info, System.Runtime.Serialization.StreamingContext a_context  ) : base(a_info,a_context)
		{

		}
	}
}
