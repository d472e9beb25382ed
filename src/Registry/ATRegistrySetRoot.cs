using System;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Security;


namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Klasse für einen ATRegistry-Basis-Satz. Repräsentiert die Instanz für den RegistrySetAttribut RegisterSetRoot. 
	/// Dieser ist der Oberste im Pfad mit dem Wert ATRegistry.RootPath (Registry/Registry_Access).
	/// Wird die Read-Methoden aufgerufen, werden die gefundenen Inhalte für alle Felder des ATRegistrySetRootObjektes geholt.
	/// Beinhalten die ATRegistrySetRootObjekte andere ATRegistrySet-Objekte und werden mit Read eingelesen so empfängt man
	/// die Kindknoten davon:
	/// ATRegistrySetParent: TestA="MeinWert" bzw ATRegistrySetParent.kind: TestB="test".
	/// </summary>
	public class ATRegistrySetRoot : ATRegistrySet
	{
		/// <summary>
		/// Schreibt das aktuell gelesene Objekt in das Registry. Hierfür muß das Datenbankobjekt bereits von der Registry gelesen wurden sein.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls das RootObject nicht stimmt.</exception>
		public void Write()
		{
			// Writing is refused unless the data access layer accepts the path as a registry root
			// path.
			if(m_registryDataAccess.IsValidRegistryRootPath(this.CurrentPath))
			{
				this.Write(this.CurrentPath);
			}
			else
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryWrongRootPathObj(this.m_RegisterSetDatas.Name));
			}
		}

		/// <summary>
		/// Liest das RegistrySet-Root-Objekt ein, anhand des Pfades vom Attribut.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		public void Read()
		{
			//Read with owner null means the user is the system user
			this.m_currentPath = this.m_RegisterSetDatas.Path;
			//Read without template
			base.Read(this.CurrentPath, string.Empty);
		}

		/// <summary>
		/// Liest das RegistrySet-Root-Objekt ein, anhand des Pfades vom Attribut.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		public void Read(ATGuid a_ownerGuid, string a_templateCategory)
		{
			if ( a_templateCategory == null )
			{
				throw new ArgumentNullException("a_templateCategory");
			}
				
			m_currentPath = this.m_RegisterSetDatas.Path;
			//a_ownerGuid for other user
			base.Read(this.CurrentPath, a_ownerGuid, a_templateCategory);
		}		

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public ATRegistrySetRoot()
		{
			m_type = ATRegistrySetTypes.Types.RegistrySetRoot;
			// Runs after the base constructor, so m_RegisterSetDatas is already set. This lets the
			// path be used for deletion before any Read.
			this.m_currentPath = this.m_RegisterSetDatas.Path;	
		}
	}
}
