using System;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Registry.
	/// </summary>
	public interface IATRegistryDataAccess
	{
		/// <summary>
		/// Erstellt die benötigten Tabellen.
		/// Falls sie schon existieren wird nichts unternommen.
		/// </summary>
		void CreateTables();

		/// <summary>
		/// Sucht nach passenden RegistryUnit's mit Hilfe von a_regSet.
		/// </summary>
		/// <param name="a_regSet">Liefert alle RegistryUnit's anhand des a_regSets der mit zugeteilten pfad.</param>
		/// <param name="a_recursiv">True bedeuet, dass ausgehend vom Pfad alle Untersetzungen miteinbezogen werden. Ansonsten wird nur genau der Pfad verwendet.</param>
		/// <returns>ArrayList mit ATRegistryUnit's.</returns>
		Hashtable ReadRegistry(ATRegistrySetValue a_regSet, bool a_recursiv);
		
		/// <summary>
		/// Returns an array with "ATRegistryInstanceValue"   s.
		/// For each REGISTRY_VALUES row found, you will receive an ATRegistryValue instance.
		/// ATRegistryValue contains an ATRegistryUnitAttribute attribute object. 
		/// From this, you can read the Value, Name, ValueType and IsFolder properties. 
		/// You will also find the ID and PARENTID of the REGISTRY_VALUES row. 
		/// The Path property contains the complete path. 
		/// In this path, the last element is the name of the attribute, the previous element is the path of the current node.
		/// </summary>
		/// <param name="a_path"></param>
		/// <param name="a_CurrentUserGuid"></param>
		/// <param name="a_ComputerGuid"></param>
		/// <returns></returns>
		ArrayList GetAllInstances(string a_path, ATGuid a_CurrentUserGuid, ATGuid a_ComputerGuid);

		/// <summary>
		/// Deletes the entries selected by a_regSet.
		/// </summary>
		void DeleteRegistry(ATRegistrySetValue a_regSet);
		/// <summary>
		/// Writes the entries in a_regSet.
		/// </summary>
		void WriteRegistry (ATRegistrySetValue a_regSet);
		/// <summary>
		/// Prüft, ob der Wurzelpfad gültig ist (wurde angelegt).
		/// </summary>
		/// <param name="a_path"></param>
		/// <returns></returns>
		bool IsValidRegistryRootPath (string a_path);

		/// <summary>
		/// Units below the path given in a_regSetValue.
		/// </summary>
		ArrayList GetUnitsByPath(ATRegistrySetValue a_regSetValue);

		/// <summary>
		/// Reader over all user guids; the caller must dispose it to free the connection.
		/// </summary>
		SqlDataReader GetAllUserGUIDs();

		/// <summary>
		/// Deletes the registry data of the users, by guid string.
		/// </summary>
		void DeleteUsers(List<string> a_userGuids);
	}
}
