using System;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Security;



namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Klasse für ein ATRegistry-Satz Array. Kann während der Laufzeit eindeutige Instanzen für eine Klasse erstellen. 
	/// </summary>
	public class ATRegistrySetArray : ATRegistrySet
	{
		private string m_instanceName;

		/// <summary>
		/// Liest das RegistrySet ein auf der aktuell gegebenen Pfad.
		/// </summary>
		/// <param name="a_parent">Das Vater-Objekt</param>
		/// <param name="a_instanceName">Der Name, der Instanz.</param>
		/// <exception cref="ATRegistryException">Wird geworfen, falls das Vaterobjekt nicht gelesen wurde.</exception>
		/// <exception cref="Exception>"Falls ein unbekannter Fehler auftritt.</exception>
		public void Read(ATRegistrySet a_parent, string a_instanceName, ATGuid a_ownerGuid, string a_templateCategory)
		{
			if ( a_templateCategory == null )
			{
				throw new ArgumentNullException("a_templateCategory");
			}

			if (a_parent.IsRead() == true || a_parent.Type == ATRegistrySetTypes.Types.RegistrySetRoot)
			{
				// The parent must be read or be a root. The child path is the parent path, then
				// "/", then the attribute path. For example, "Registry" and "Child/" become
				// "Registry/Child" once one trailing slash is removed.
				m_instanceName = a_instanceName;
				this.m_currentPath = a_parent.CurrentPath + @"/" + m_RegisterSetDatas.Path;
				// Only one trailing slash is removed. If the attribute path is empty, the result
				// is the parent path itself.
				if (this.m_currentPath.LastIndexOf("/") == m_currentPath.Length -1)
				{
					//Letztes / entfernen
					m_currentPath = this.m_currentPath.Substring(0,m_currentPath.Length-1);
				}
				//Neue RegistrySetValue
				ATRegistrySetValue regSetValue = new ATRegistrySetValue(this.m_currentPath, this.m_RegisterSetDatas.Name);
				regSetValue.InstanceName = a_instanceName;
				this.Read(regSetValue, a_ownerGuid, a_templateCategory);			
			}
			else
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryNoReadParentObj);
			}
		}

		/// <summary>
		/// Löscht das aktuelle ATRegistrySet-Array.
		/// </summary>
		public void Delete(ATGuid a_ownerGuid)
		{
			// Unlike the base Delete, this skips the template check in IsDeletePossible and sets
			// no computer GUID. Deletion is scoped only by path, instance name and the given
			// owner.
			if(this.IsRead() == true || this.m_type == ATRegistrySetTypes.Types.RegistrySetRoot)
			{
				ATRegistrySetValue regSetValue = new ATRegistrySetValue(this.CurrentPath,"");
				regSetValue.InstanceName = m_instanceName;
				regSetValue.CurrentUserGuid = a_ownerGuid;
				m_registryDataAccess.DeleteRegistry(regSetValue);
			}
			else
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryNoReadBeforeDeleteObj);
			}

		}

		/// <summary>
		/// Setzt das Vaterobjekt UND den Pfad für das Löschen des Arrays.
		/// </summary>
		public void SetParentBeforeDelete(ATRegistrySet a_parent)
		{
			if (a_parent.Type == ATRegistrySetTypes.Types.RegistrySetRoot)
			{
				// An empty instance name is used for the array path set here, with the same path
				// rule as in Read.
				m_instanceName = string.Empty; 
				this.m_currentPath = a_parent.CurrentPath + @"/" + m_RegisterSetDatas.Path;
				if (this.m_currentPath.LastIndexOf("/") == m_currentPath.Length -1)
				{
					//Letztes / entfernen
					m_currentPath = this.m_currentPath.Substring(0,m_currentPath.Length-1);
				}
			}
			else
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryNoReadBeforeDeleteObj);
			}
		}

		/// <summary>
		/// Löscht das aktuelle ATRegistrySet-Array ohne das es gelesen wurde.
		/// </summary>
		public void DeleteWithoutRead(ATGuid a_ownerGuid)
		{
            // Needs CurrentPath, which comes from Read or SetParentBeforeDelete. Otherwise the
            // path is whatever the constructor left.
            ATRegistrySetValue regSetValue = new ATRegistrySetValue(this.CurrentPath, "");
            regSetValue.InstanceName = m_instanceName;
            regSetValue.CurrentUserGuid = a_ownerGuid;
            m_registryDataAccess.DeleteRegistry(regSetValue);

        }


        /// <summary>
        /// Löscht das aktuelle ATRegistrySet-Array.
        /// </summary>
        public override void Delete()
		{
			this.Delete(ATGuid.EmptyGuid());
		}

		/// <summary>
		/// Schreibt die aktuelle ATRegistrySetArray mit dem aktuellen Pfad und instance name in das Registry.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		public void Write()
		{
			this.Write(ATGuid.EmptyGuid());
		}

		/// <summary>
		/// Schreibt die aktuelle ATRegistrySetArray mit dem aktuellen Pfad und instance name in das Registry.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		public void Write(ATGuid a_ownerGuid)
		{
			// Uses the object GUID found by the last Read. The empty GUID is sent when nothing was
			// stored.
			ATRegistrySetValue regSetValue = new ATRegistrySetValue(m_objectGUID , this.CurrentPath, m_RegisterSetDatas.Name);
			regSetValue.InstanceName = m_instanceName;

			this.Write(regSetValue, a_ownerGuid);
		}

		/// <summary>
		/// Der Konstruktor.
		/// </summary>
		public ATRegistrySetArray()
		{
			m_type = ATRegistrySetTypes.Types.RegistrySetArray;
		}
	}
}
