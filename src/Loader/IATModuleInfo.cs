using System;

namespace CALBEREL.Atlas.Loader
{
	/// <summary>
	/// Outcome of IATModuleInfo.Init.
	/// </summary>
	public enum ATModuleInitResult
	{
	   /// <summary>
	   /// Initialisation failed.
	   /// </summary>
	   Error,
	   /// <summary>
	   /// Initialised; starting is a separate step.
	   /// </summary>
	   Success,
	   /// <summary>
	   /// Initialised and the module is to start right away.
	   /// </summary>
	   SuccessStartImmediately
	}

	/// <summary>
	/// Describes how to read the data object returned by GetStateInfoEx.
	/// </summary>
	public enum ATModuleStateInfoExFormat
	{
		/// <summary>
		/// Stateinfo hat kein anderes Format, als das flach String bereits aufweist
		/// </summary>
		Unknown,
		/// <summary>
		/// Stateinfo liegt in einer flachen String-Liste vor, deren Einträge konkatenert werden können
		/// </summary>
		StringFlat,
		/// <summary>
		/// Stateinfo liegt als Liste von typischen Eigenschaft/Wert-Paaren vor. 
		/// Daten: List< KeyValuePair<string, string> >
		/// </summary>
		StringMultiline
	}

	/// <summary>
	/// Describes one loaded module and controls its lifecycle.
	/// </summary>
	public interface IATModuleInfo // Netversion ISerializable
	{
		/// <summary>
		/// Key used by IATLoaderClassFactory to find the module.
		/// </summary>
		string ModuleId { get; } //eindeutige Id des Moduls
		string ModuleName { get; } //Anzeigestring des Moduls aus dem admin/loader RepositoryNode

		/// <summary>
		/// only accurate for logging, not for any decisions!
		/// </summary>
		DateTime TimeLastStart { get; } //Letztes Startdatum

		/// <summary>
		/// only accurate for logging, not for any decisions!
		/// </summary>
		DateTime TimeFirstStart { get; }

		/// <summary>
		/// Number of times the module has been started.
		/// </summary>
		int CountStart { get; }
		/// <summary>
		/// True once initialised.
		/// </summary>
		bool Initialized { get; } //ReadonlyProp (interne Statusvariable. gibt an, ob das Modul initialisiert ist (TM.OnStart))
		/// <summary>
		/// Current lifecycle state.
		/// </summary>
		ATModuleState State { get; } //Status des Moduls als ReadOnlyProp
		string Info { get; } //ModuleInfo aus dem admin/loader repositoryNode
		string StateInfo { get; } //Stateinfo aus dem admin/loader RepositoryNode
		/// <summary>
		/// Returns state info in a structured form; a_format tells how to read a_data.
		/// </summary>
		bool GetStateInfoEx(out object a_data, out ATModuleStateInfoExFormat a_format);


		/// <summary>
		/// Initialises the module; the result tells whether Start is to follow right away.
		/// </summary>
		ATModuleInitResult Init();
		/// <summary>
		/// Von ausserhalb des Module hiermit übertragen!
		/// </summary>
		void Start();
		/// <summary>
		/// Von ausserhalb des Module hiermit übertragen!
		/// </summary>
		void Stop();

		/// <summary>
		/// Liveness check; a_countdown is passed through to the module.
		/// </summary>
		bool IsAlive(int a_countdown);

		/// <summary>
		/// Object provided by this module, by name.
		/// </summary>
		object GetObject(string a_objectname);
	}
}
