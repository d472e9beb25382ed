using System;

namespace CALBEREL.Atlas.Role
{
	/// <summary>
	/// Basisklasse für alle ATRole-Exceptions.
	/// </summary>
	[Serializable]
	public class ATRoleException : ATException 
	{
		/// <summary>
		/// Konstruktor ohne Parameter.
		/// </summary>
		public ATRoleException()
		{}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_message">Fehlerzeichenkette.</param>
		public ATRoleException(CALBEREL.Atlas.Resource.ATResourceString a_message) : base(a_message)
		{}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="a_message">Fehlerzeichenkette.</param>
		/// <param name="a_innerException">Fehlerobjekt,dass diensen Fehler verursacht hat.</param>
		public ATRoleException(CALBEREL.Atlas.Resource.ATResourceString a_message, Exception a_innerException):base(a_message,a_innerException)
		{}

		/// <summary>
		/// Konstruktor für die De-Serialisierung.
		/// </summary>
		/// <param name="a_info">Klasse,dass die zu de-serialisierenden Daten bereitstellt. </param>
		/// <param name="a_context">Typ des Kontextes.</param>
		protected ATRoleException( System.Runtime.Serialization.SerializationInfo a_info, System.Runtime.Serialization.StreamingContext a_context ) : base(a_info,a_context)
		{}
	}
}
