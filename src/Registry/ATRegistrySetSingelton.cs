using System;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Security;


namespace CALBEREL.Atlas.Registry
{
	#region RegistrySetSingelton

	/// <summary>
	/// Klasse für eine ATRegistry-OrganisationSatz. Kann nur genau einmal im Registry vorhanden sein. 
	/// </summary>
	public class ATRegistrySetSingelton : ATRegistrySet
	{	
		/// <summary>
		/// Liest das RegistrySet ein auf der aktuell gegebenen Pfad.
		/// </summary>
		/// <param name="a_parent">Das Vater-Objekt</param>
		/// <exception cref="Exception">Wird ausgelöst falls ein Fehler auftritt.</exception>
		/// <exception cref="ATRegistryException">Wird geworfen, falls das Vaterobjekt nicht gelesen wurde.</exception>
		public void Read(ATRegistrySet a_parent, string a_templateCategory)
		{
			if ( a_templateCategory == null )
			{
				throw new ArgumentNullException("a_templateCategory");
			}

			if (a_parent.IsRead() == true || a_parent.Type == ATRegistrySetTypes.Types.RegistrySetRoot)
			{
				// Unlike the array type, no trailing slash is removed here, so a set path ending
				// in "/" gives a path with a trailing slash.
				m_currentPath = a_parent.CurrentPath + @"/" + m_RegisterSetDatas.Path;
				this.Read(this.CurrentPath, a_templateCategory);
			}
			else
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryNoReadParentObj);
			}
		}

		
		/// <summary>
		/// Schreibt das aktuell eingelesene Objekt in das Registry. Hierfür muß das Datenbankobjekt bereits von der Registry gelesen wurden sein.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls das RootObject nicht stimmt.</exception>
		public void Write()
		{
			// Writing relies on a prior Read. It uses the path set there, and the base Write
			// checks the read flag.
			this.Write(this.CurrentPath);
		}

		
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public ATRegistrySetSingelton()
		{
			m_type = ATRegistrySetTypes.Types.RegistrySetSingelton;

		}
	}
	#endregion
}
