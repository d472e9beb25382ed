using System;
using System.Collections;
using System.Reflection;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Template;


namespace CALBEREL.Atlas.Registry
{

	/// <summary>
	/// Klasse für die Isneranz eines Registrierungssatzes. Kann verschiedene ATRegistrySetUnit enthalten.
	/// Jede Unterklasse hat eindeutige Pfade auf den jeweils gespeichert wird (Das beste pfad/RegSetAttribute und pfad/Units).
	/// Beispiel: public class ATRegistrySetRegSetInfo : ATRegistrySetRoot
	/// Abstract Properties: ATRegistrySetDatas m_RegisterSetDatas.
	/// </summary>
	public abstract class ATRegistrySet
	{
		#region Protected-Atributes

		/// <summary>
		/// Taken from the class-level ATRegistrySetAttribute in InspectAttributes. The constructor
		/// throws if that attribute is missing, so every instance that gets built has it.
		/// </summary>
		protected ATRegistrySetAttribute							m_RegisterSetDatas;
		/// <summary>
		/// Keyed by unit name. The attribute objects stored here are shared instances, and Read
		/// changes their ReadOnly and DepartmentFix flags in place. Those template-driven flags
		/// therefore stay set for later calls on the same object.
		/// </summary>
		protected Hashtable											m_unitAttributes;	//dictionary (Name, NameAndDepartment)
		/// <summary>
		/// Keyed by the same unit names as m_unitAttributes. Both tables are always filled
		/// together, so a name present in one is present in the other.
		/// </summary>
		protected Hashtable											m_unitFieldInfo;	//dictionary (Name, FieldInfo)
		protected IATRegistryDataAccess								m_registryDataAccess;

		#endregion

		#region Privat-Attributes
	
		/// <summary>
		/// Result of the last ReadRegistry call, keyed by object GUID. IsUnitInRegistry looks only
		/// under m_objectGUID.
		/// </summary>
		private Hashtable											m_RegistryValues;
		protected ATGuid											m_objectGUID;
		private ATGuid												m_CurrentUserGuid;		
		private ATGuid												m_ComputerGuid;		
		private bool												m_isRead;
		protected ATRegistrySetTypes.Types							m_type;
		protected string											m_currentPath;
		/// <summary>
		/// Static and loaded lazily, so every registry set shares one template manager. If the
		/// loader returns null, template lookups are skipped and deleting is always allowed.
		/// </summary>
		private static IATTemplateManager							m_templateManager;


		#endregion

		#region protected-Methods 
		/// <summary>
		/// Gibt alle RegistrysetInstanzen (Name) auf diesem Pfad zurück.
		/// </summary>
		/// <param name="a_path">Pfad zum RegistrySet</param>
		/// <param name="a_instanceName">Name des RegistrySets</param>
		/// <returns>alle RegistrysetInstanzen (Name) auf diesem Pfad.</returns>
		protected ArrayList GetAllInstances(ATGuid a_ownerGuid, string a_path,string a_instanceName, string a_templateCategory)
		{
			// An empty owner GUID means the current client user. Any other GUID reads on behalf of
			// that external user.
			ATGuid itemOwnerGuid = ATGuid.EmptyGuid();
			if (a_ownerGuid == ATGuid.EmptyGuid())
			{
				itemOwnerGuid = m_CurrentUserGuid;
			}
			else	//Externe USER
			{
				itemOwnerGuid = a_ownerGuid;
			}

			// daten für nicht fest definierte registryix & registryset
			ArrayList registryDataItems = m_registryDataAccess.GetAllInstances(a_path, itemOwnerGuid, m_ComputerGuid);
			IATTemplateManager templateManager = ATRegistrySet.GetTemplateManager();
			ArrayList templateDataItems = templateManager != null ? templateManager.GetTemplates(itemOwnerGuid, a_path, a_instanceName, a_templateCategory) : new ArrayList();

			// Merges template-defined instances into the stored ones so that preset entries are
			// listed even if they were never written. A template entry is skipped when Contains
			// finds an equal entry, which depends on how ATRegistrySetListEntry defines equality.
			foreach (ATTemplateListEntry templateListEntry in templateDataItems)
			{
				// Template-only entries carry an empty GUID because they have no stored object
				// yet.
				ATRegistrySetListEntry entry = new ATRegistrySetListEntry(ATGuid.EmptyGuid(), templateListEntry.Path, templateListEntry.Name, templateListEntry.InstanceName);
				if (registryDataItems.Contains(entry) == false)
				{
					registryDataItems.Add(entry);
				}
			}

			return registryDataItems;
		}


		/// <summary>
		/// Legt das aktuelle Registrysetobjekt im Registry an. 
		/// </summary>
		/// <param name="a_path">Speicherort im Registry.</param>
		/// <returns>Datensaatzname im Registry.</returns>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		protected void Read(string a_path, string a_templateCategory)
		{
			// An empty category is allowed; the root Read uses it for a read without template.
			// Only null is rejected.
			if ( a_templateCategory == null )
			{
				throw new ArgumentNullException("a_templateCategory");
			}

			ATRegistrySetValue rgstSetVal = new ATRegistrySetValue(a_path,m_RegisterSetDatas.Name );
			this.Read(rgstSetVal, a_templateCategory);
		}

		protected void Read(string a_path, ATGuid a_ownerGuid, string a_templateCategory)
		{
			if ( a_templateCategory == null )
			{
				throw new ArgumentNullException("a_templateCategory");
			}

			ATRegistrySetValue rgstSetVal = new ATRegistrySetValue(a_path,m_RegisterSetDatas.Name );
			this.Read(rgstSetVal, a_ownerGuid, a_templateCategory);
		}

		/// <summary>
		/// Gibt den Typ des RegistrySetObjekts zurück.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		internal ATRegistrySetTypes.Types Type
		{
			get
			{
				return m_type;
			}
		}

		/// <summary>
		/// Gibt den aktuelle im RegistrySetObjekts zurück.
		/// </summary>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		internal string CurrentPath
		{
			get
			{
				return m_currentPath;
			}
		}

		/// <summary>
		/// Lies die aktuelle Einstellung aus dem Registry ein. 
		/// </summary>
		/// <param name="a_path">Speicherort im Registry.</param>
		/// <param name="a_unitDepartmentOverride">Der Bereich, an dem die Gültigkeit des Unitwerts definiert wird.</param>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		protected void Read(ATRegistrySetValue a_regSetValue, string a_templateCategory)
		{
			if ( a_templateCategory == null )
			{
				throw new ArgumentNullException("a_templateCategory");
			}
				
			this.Read(a_regSetValue, ATGuid.EmptyGuid(), a_templateCategory);
		}

		protected void Read(ATRegistrySetValue a_regSetValue, ATGuid a_ownerGuid, string a_templateCategory)
		{
			if ( a_templateCategory == null )
			{
				throw new ArgumentNullException("a_templateCategory");
			}

			#region Buered Values init.

			// Reset before reading so that a failed or empty read leaves the object pointing at no
			// stored record. A later Write then sends the empty GUID.
			m_objectGUID = ATGuid.EmptyGuid();
			string [] unitValue = null;
			Hashtable units = new Hashtable();
				
			#endregion

			if (a_ownerGuid.IsEmptyGuid)
			{
				//System Benutzer => Aktueller userGUID
				a_regSetValue.CurrentUserGuid = m_CurrentUserGuid;	

			}
			else	//Externe USER
			{
				a_regSetValue.CurrentUserGuid = a_ownerGuid;
			}

			a_regSetValue.ComputerGuid = m_ComputerGuid;	

			#region leere Userwerte erstellen
			// Read-only units are left out of the request, so their stored values are never
			// fetched. Their value comes from the template alone.
			foreach(ATRegistryUnitAttribute unitAttr in m_unitAttributes.Values)
			{
				string [] templateValue = null;
				bool templateDepartmentFix = false;
				bool templateReadOnly = false;
				// The flags of an earlier Read may stem from another owner or category, so they
				// are taken from the template of this Read.
				bool inTemplate = IsUnitInConfigTemplate(a_ownerGuid, m_currentPath+"/"+unitAttr.Name, a_regSetValue.InstanceName, unitAttr.Department, a_templateCategory, ref templateValue, ref templateDepartmentFix, ref templateReadOnly);
				unitAttr.ReadOnly = inTemplate && templateReadOnly;
				unitAttr.DepartmentFix = inTemplate && templateDepartmentFix;
				if(((ATRegistryUnitAttribute)m_unitAttributes[unitAttr.Name]).ReadOnly==false)
				{
					units.Add(unitAttr.Name, new ATRegistryUnitValue(a_regSetValue, unitAttr.Name, null, unitAttr.Department));
				}
			}
			a_regSetValue.UnitValues = units;

			#endregion

			m_RegistryValues = m_registryDataAccess.ReadRegistry(a_regSetValue, false);


			// Only the first entry of the result is used to take the object GUID. A Hashtable has
			// no defined order, so if several records come back, which one wins is arbitrary.
			if (m_RegistryValues.Count > 0)
			{
				IDictionaryEnumerator enumerator= m_RegistryValues.GetEnumerator();

				if (enumerator.MoveNext())
				{
					m_objectGUID = new ATGuid(((ATRegistrySetValue)enumerator.Value).ObjectGuid.ToString());
				}
            }

			// Precedence for each unit runs as follows. A template value is applied first. If the
			// template marks the unit read-only, that value is final. Otherwise a stored value
			// overrides it. If there is none, the attribute default overrides it.
			foreach(ATRegistryUnitAttribute unitAttr in m_unitAttributes.Values)
			{
				bool departmentFix = false;
				bool readOnly = false;
					
				//Ausgabe nur wenn der Inhalt vollständig ist!
				if(IsUnitInConfigTemplate(a_ownerGuid, m_currentPath+"/"+unitAttr.Name, a_regSetValue.InstanceName, unitAttr.Department, a_templateCategory, ref unitValue, ref departmentFix, ref readOnly))
				{
					((ATRegistryUnitAttribute)m_unitAttributes[unitAttr.Name]).ReadOnly = readOnly;
					((ATRegistryUnitAttribute)m_unitAttributes[unitAttr.Name]).DepartmentFix = departmentFix;
					SetMemberValue(unitAttr.Name, new ATRegistryValue(unitValue));
				}
				else
				{
					//Ausgabe der Registrywerte
					readOnly = departmentFix = false;					
				}
				 
				// A template value that is not read-only is always overwritten below. Either a
				// stored value or the default replaces it, unless the default is null or empty, in
				// which case SetMemberValue leaves the template value in the field.
				if(readOnly == false)
				{
					if(this.IsUnitInRegistry(unitAttr.Name,a_regSetValue.Path, ref unitValue) == true)
					{
						SetMemberValue(unitAttr.Name, new ATRegistryValue(unitValue));
					}
					else
					{
						SetMemberValue(unitAttr.Name, new ATRegistryValue(((ATRegistryUnitAttribute)m_unitAttributes[unitAttr.Name]).DefaultValue));
					}
				}
			}
			// Write and Delete check this flag. It is set even when nothing was found in storage.
			m_isRead = true;
		}

		/// <summary>
		/// Schreibe das aktuelle Registrysetobjekt im Registry an.
		/// </summary>
		/// <param name="a_path">Speicherort im Registry.</param>
		protected void Write(string a_path)
		{
			Write(new ATRegistrySetValue(m_objectGUID, a_path, m_RegisterSetDatas.Name));
		}

		/// <summary>
		/// Schreibe den RegistrySetValue im Registry an.
		/// </summary>
		/// <param name="a_path">Speicherort im Registry.</param>
		protected void Write(ATRegistrySetValue regSetValue)
		{
			Write(regSetValue, ATGuid.EmptyGuid());
		}

		protected void Write(ATRegistrySetValue regSetValue, ATGuid a_ownerGuid)
		{					
			Hashtable units = new Hashtable();

			// Writing is refused before a Read, because the read-only flags and the object GUID
			// are only known after reading.
			if (m_isRead == true)
			{
				#region unitAttributs

				foreach(ATRegistryUnitAttribute unitAttr in m_unitAttributes.Values)
				{
					// Read-only units are never written back, so template-locked values cannot be
					// stored through this object.
					if(((ATRegistryUnitAttribute)m_unitAttributes[unitAttr.Name]).ReadOnly == false)
					{
						ATRegistryValue atValue = new ATRegistryValue(
							((ATRegistryClassMemberInfo)m_unitFieldInfo[unitAttr.Name]).CreateValues(this));

						units.Add(unitAttr.Name, new ATRegistryUnitValue(regSetValue, unitAttr.Name, atValue.ValueArray, unitAttr.Department));
					}
				}
				#endregion
			}
			else
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryNoReadBeforeWriteObj);
			}
			regSetValue.UnitValues = units;

			if (a_ownerGuid.IsEmptyGuid)
			{
				//System Benutzer => Aktueller userGUID
				regSetValue.CurrentUserGuid	= m_CurrentUserGuid;	
			}
			else	//Externe USER
			{
				regSetValue.CurrentUserGuid = a_ownerGuid;
			}
			
			regSetValue.ComputerGuid = m_ComputerGuid;	
			m_registryDataAccess.WriteRegistry(regSetValue);
		}

		/// <summary>
		/// Löscht das aktuell gelesene RegistrySet.
		/// </summary>
		/// <exception cref="Exception>"Falls ein unbekannter Fehler auftritt.</exception>
		/// <exception cref="ATRegistryException>"Falls die Registry noch nicht gelesen wurde.</exception>
		public virtual void Delete()	
		{
			// A root set may be deleted without being read. Every other type must be read first.
			if (this.IsRead() == true || m_type == ATRegistrySetTypes.Types.RegistrySetRoot )
			{
				DeleteFromRegistry(this.CurrentPath);
			}
			else
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryNoReadBeforeDeleteObj);
			}
		}
		#endregion

		#region public-Methods
		/// <summary>
		/// Gibt alle RegistrysetInstanzen (Name) auf diesem Pfad zurück.
		/// </summary>
		/// <returns>alle RegistrysetInstanzen (Name) auf diesem Pfad.</returns>
		public ArrayList GetAllInstances(ATGuid a_ownerGuid, string a_templateCategory)
		{
			return GetAllInstances(a_ownerGuid, m_currentPath, string.Empty, a_templateCategory);
		}


		/// <summary>
		/// Gibt ein bool zurück ob das Feld ReadOnly ist, falls es nicht existiert wird true zurück
		///							gegeben.
		/// </summary>
		/// <param name="a_unitName">Der Unitname.</param>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		public bool IsUnitReadOnly(string a_unitName)
		{
			// An unknown unit name counts as read-only, so callers treat it as not writable.
			return !m_unitAttributes.ContainsKey(a_unitName) || ((ATRegistryUnitAttribute)m_unitAttributes[a_unitName]).ReadOnly;
		}

		/// <summary>
		/// Gibt ein bool zurück ob das Feld DepartmentFix ist, falls es nicht existiert wird false zurück
		///							gegeben.
		/// </summary>
		/// <param name="a_unitName">Der Unitname.</param>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		public bool IsUnitDepartmentFix(string a_unitName)
		{
			// An unknown unit name counts as not fixed. SetUnitDepartment then reports the wrong
			// name instead of a fixed department.
			return m_unitAttributes.ContainsKey(a_unitName) && ((ATRegistryUnitAttribute)m_unitAttributes[a_unitName]).DepartmentFix;
		}

		/// <summary>
		/// Setzt den UnitValue des RegistrySetObjektes auf den Attribute Default-Wert.
		/// </summary>
		/// <param name="a_unitName">Der Unitname.</param>
		/// <exception cref="ATRegistryException">Falls die Unit nicht existiert.</exception> 
		public void SetUnitDefaultValue(string a_unitName)
		{
			if(m_unitAttributes.ContainsKey(a_unitName))
			{
				this.SetMemberValue(a_unitName,new ATRegistryValue(((ATRegistryUnitAttribute)m_unitAttributes[a_unitName]).DefaultValue));
				return;
			}
			throw new ATRegistryException(ResX.Ids_ATRegistryWrongUnitNameObj(a_unitName));
		}
 
		/// <summary>
		/// Setzt die departments einer Unit.
		/// </summary>
		/// <param name="a_unitName">Der Namen der Unit.</param>
		/// <param name="a_department">Das neue Department.</param>
		/// <exception cref="ATRegistryException">Falls die Unit nicht existiert oder die Unit DepartmentFix ist.</exception>
		/// <exception cref="ATRegistryException">Falls die Unit nicht schreibbar ist.</exception>
		public void SetUnitDepartment(string a_unitName, ATRegistryDepartments.Department a_department)
		{
			if (IsUnitDepartmentFix(a_unitName) == false)
			{
				if(m_unitAttributes.ContainsKey(a_unitName))
				{
					((ATRegistryUnitAttribute)m_unitAttributes[a_unitName]).Department = a_department;
					return;
				}
				throw new ATRegistryException(ResX.Ids_ATRegistryWrongUnitNameObj(a_unitName));
			}
			else	//Configwert READONLY, Abteilung DepartmentFix
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryDepartmentFixObj(a_unitName));
			}				
		}
		#endregion

		#region Private-Methods
		/// <summary>
		/// Prüft ob die Attribute zu der Unit die dem a_unitName zugeordnet ist im ATRegistryUnitAttribute stehen.
		/// </summary>
		/// <param name="a_unitName">Der Name der ATRegistryUnit.</param>
		/// <param name="a_path">Der Pfad im Registry des RegistrySetobjektes.</param>
		/// <param name="a_department">Die Gültigkeit für die der Eintrag im Registry abgefragt werden soll.</param>
		/// <param name="a_value">Der Wert für die Unit.</param>
		/// <param name="a_readOnly">Der READONLY-Wert im Config-Template.</param>
		/// <param name="a_departmentFix">Der DEPARTEMENTFIX-Wert im Config-Template.</param>
		/// <returns>Ein bool ob der Wert im Config-Template steht.</returns>
		protected bool IsUnitInConfigTemplate(ATGuid a_ownerGuid, string a_unitName, string a_instanceName, ATRegistryDepartments.Department a_department, string a_templateCategory, ref string[] a_value, ref bool a_departmentFix, ref bool a_readOnly)
		{
			IATTemplateManager templateManager = ATRegistrySet.GetTemplateManager();
			if (templateManager != null)
			{
				// A null result means the template does not define this unit. The departmentFix
				// and readOnly flags are only meaningful when a non-null array comes back.
				a_value = templateManager.GetTemplateUnitValues(a_ownerGuid, a_unitName, a_instanceName, a_department, a_templateCategory, ref a_departmentFix, ref a_readOnly);
				if (a_value != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Greift auf den Template Manager zu.
		/// </summary>
		/// <returns>Die Template-Manager-Instanz.</returns>
		private static IATTemplateManager GetTemplateManager()
		{
			if (m_templateManager == null)
			{
				m_templateManager = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameTemplateManager) as IATTemplateManager;
			}
			return m_templateManager;
		}


		private bool IsDeletePossible(ATRegistrySetValue a_regSetValue)
		{
			IATTemplateManager templateManager = ATRegistrySet.GetTemplateManager();
			if (templateManager != null)
			{
				// Deleting is blocked as a whole if any unit stored under the path is also defined
				// in a template. This keeps template presets from being removed.
				ArrayList reg = m_registryDataAccess.GetUnitsByPath(a_regSetValue);
				ArrayList regTemplate = new ArrayList();

				foreach (ATRegistrySetListEntry entry in reg)
				{
					regTemplate.Add(new ATTemplateListEntry(entry.Path, entry.Name, entry.InstanceName));
				}

				return !templateManager.IsAnyTemplateUnitExists(regTemplate);
			}
			return true;
		}             

		/// <summary>
		/// Löscht den gewünschten Teilbaum von der gegebenen Stelle.
		/// </summary>
		/// <param name="a_path">Stelle vom wo aus gelöscht werden soll (inkusive)</param>		
		/// <exception cref="Exception>"Falls ein unbekannter Fehler auftritt.</exception>
		protected void DeleteFromRegistry(string a_path)
		{
			ATRegistrySetValue regSetValue = new ATRegistrySetValue(a_path,"");
			regSetValue.CurrentUserGuid = m_CurrentUserGuid;
			regSetValue.ComputerGuid = m_ComputerGuid;

			// When deletion is not possible, the call returns silently with no exception.
			if (IsDeletePossible(regSetValue))
			{
				m_registryDataAccess.DeleteRegistry(regSetValue);
			}
		}

		/// <summary>
		/// Prüft ob die Attribute zum gegeben a_unitName im Registry vorhanden sind.
		/// </summary>
		/// <param name="a_unitName">Der Name des Eintrags im Registry.</param>
		/// <param name="a_path">Der Ort im Registry.</param>
		/// <param name="a_department">Die Gültigkeit für die der Eintrag im Registry abgefragt werden soll.</param>
		/// <param name="a_value">Der Wert für die Unit.</param>
		/// <returns>Ein bool ob das Unit im Registry gelesen wurde.</returns>
		protected bool IsUnitInRegistry(string a_unitName, string a_path, ref string[] a_value)
		{
			if(this.m_RegistryValues.ContainsKey(m_objectGUID) == true)
			{
				ATRegistryUnitValue RegSetUnitVal = ((ATRegistrySetValue)m_RegistryValues[this.m_objectGUID]).GetUnitValue(a_unitName);
				// An empty value array counts as not stored. A missing unit also yields an empty
				// array, through GetUnitValue.
				if (RegSetUnitVal.Values.Length > 0)
				{
					a_value = RegSetUnitVal.Values;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Setzt die Werte des a_unitName.
		/// </summary>
		/// <param name="a_unitName">Der Name des Eintrags im Registry.</param>
		/// <param name="a_department">Der zu setzende Wert.</param>
		protected void SetMemberValue(string a_unitName, ATRegistryValue a_value)
		{
			// Empty or null values leave the field unchanged instead of resetting it. A null array
			// becomes an empty ATRegistryValue.
			if(a_value.ValueArray.Length > 0)
			{
				ATRegistryClassMemberInfo rgsClassMemberInfo = (ATRegistryClassMemberInfo)m_unitFieldInfo[a_unitName];
				rgsClassMemberInfo.FieldInfo.SetValue(this, rgsClassMemberInfo.CreateObject(a_value.ValueArray));
			}
		}


		private void InspectAttributes()
		{
			//neue ArrayList und Hash erstellen
			m_unitAttributes = new Hashtable();
			m_unitFieldInfo = new Hashtable();

			// Inherited set attributes count here, but unit attributes are read only from fields
			// declared on each type. Private fields of base classes are not returned by
			// GetType().GetFields.
			object [] attrs = GetType().GetCustomAttributes(typeof(ATRegistrySetAttribute), true);

			if (attrs.Length > 0)
			{
				m_RegisterSetDatas = (ATRegistrySetAttribute)attrs[0];

				FieldInfo [] fieldInfoArray = GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

				foreach(FieldInfo fieldInfo in fieldInfoArray)
				{
					attrs = fieldInfo.GetCustomAttributes(typeof(ATRegistryUnitAttribute), false);

					//Falls das ATRegistryUnit vorhanden ist
					if (attrs.Length > 0)
					{
						//Attribute casten, Datenstrukturen befüllen
						ATRegistryUnitAttribute regUnitAttr = (ATRegistryUnitAttribute)attrs[0];
						
						// Unit names must be unique within one set because they key both tables. A
						// duplicate throws at construction time.
						if (m_unitAttributes.ContainsKey(regUnitAttr.Name) == false)
						{
							m_unitAttributes.Add(regUnitAttr.Name, regUnitAttr);
							m_unitFieldInfo.Add(regUnitAttr.Name, new ATRegistryClassMemberInfo(fieldInfo, regUnitAttr));
						}
						else 
						{
							throw new ATRegistryException(ResX.Ids_ATRegistryWrongAttributeUnitNameObj(regUnitAttr.Name));
						}
					}
				}
			}
			else 
			{
				throw new ATRegistryException(ResX.Ids_ATRegistryNoRegSetAttributeObj);
			}
		}

		#endregion


		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <exception cref="ATRegistryException">Falls Subscription nicht geöffnet.</exception>
		public ATRegistrySet()
		{
			InspectAttributes();


		
			// Depends on an authenticated client identity being available when any registry set is
			// constructed.
			m_CurrentUserGuid = ATAuthenticationServices.ClientIdentity.UserGuid;
			// Every instance uses this fixed computer GUID, so machine-scoped values are the same
			// for all hosts that use this code.
			m_ComputerGuid = new ATGuid("f3810e8a-dfb6-4884-ba2c-dd93799bf794");	


			//Standardwert emptyGuid
			m_objectGUID = ATGuid.EmptyGuid();

			// Each set gets its own data access object of this concrete type. There is no
			// injection point.
			m_registryDataAccess = new ATRegistryDataAccessMSSQL();

			m_type = ATRegistrySetTypes.Types.AbstractBaseClass;
		}

		/// <summary>
		/// Prüft ob das Registryset gelesen wird.
		/// </summary>
		/// <returns>Boolean ob gelsen wurde oder nicht.</returns>
		internal bool IsRead()
		{
			return m_isRead;
		}
		
	}
}
