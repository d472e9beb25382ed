using System;
using System.Collections.Specialized;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Query;

namespace CALBEREL.Atlas.Directory
{
    /// <summary>
    /// Interface IATDirectoryDB repraesentiert ein Verzeichnisdienstobjekt
    ///
    /// Im Atlas wird das Terminus Verzeichnisdienst oder Active Directory verwendet. Da es sich aber nur um spezielle
    /// Container und deren Struktur handelt, wird nun das Wort Directory verwendet, um hier diese These zu
    /// verdeutlichen.
    ///
    /// Das Interface verwendet die Konzepte des LDAP, d.h. die Strukturen sind hauptsaechlich die Gleichen
    /// </summary>
    public interface IATDirectoryDB
    {
        /// <summary>
        /// Liest ein Objekt aus dem Verzeichnisdienst
        ///
        /// Liest eine eindeutig zugeordnete LDAP-Eintrag aus und nur die aufgefuehrten Properties.  Handelt es sich
        /// um eine n:m-Verknuepfung, also ein Multivalue-Attribute, wird der Wert als Collection zurueckgegeben.
        /// Alle Verzeichnisdienstobjekt erben von <see cref="CALBEREL.Atlas.Directory.ATDirectoryObject" />
        ///  </summary>
        /// <param name="a_objectGuid">Guid, welche das zu lesenden Objekt eindeutig beschreibt.</param>
        /// <param name="a_propertyNames">Zeichen- bzw. Auflistung der einzulesenden Properties</param>
        /// <returns>
        /// Die gelesene Objekt repraesentiert über die Klasse von <see cref="CALBEREL.Atlas.Directory.ATDirectoryObject" />
        /// </returns>
        ATDirectoryObject ReadObject(ATGuid a_objectGuid, StringCollection a_propertyNames);

        /// <summary>
        /// Schreiben eines bestehenden Objekt in die Datenbank
        ///
        /// Schreibt ein bestehendes Objekt ast  <see cref="CALBEREL.Atlas.Directory.ATDirectoryObject" />
        /// in die Datenbank
        /// </summary>
        /// <param name="a_object">
        /// Das zu schreibende Objekt, das von <see cref="CALBEREL.Atlas.Directory.ATDirectoryObject" /> abgeleitet sich
        /// </param>
        /// <param name="a_suppressModifiedInfo">Unterdrueckt den Timestamp von Modified</param>
        void WriteObject(ATDirectoryObject a_object, bool a_suppressModifiedInfo = false);

        /// <summary>
        /// Einfuegen eines neuen Verzeichnisdienst-Eintrages  mit Standard-RDNAttribut
        /// </summary>
        void InsertObject(ATGuid a_parentGuid, string a_rdn, ATDirectoryObject a_object);

        /// <summary>
        /// Einfuegen eines neuen Verzeichnisdienst-Eintrages
        /// </summary>
        void InsertObject(ATGuid a_parentGuid, string a_rdnAttribute, string a_rdnValue, ATDirectoryObject a_object);

        /// <summary>
        /// Einfuegen eines neuen Verzeichnisdienst-Eintrages
        /// </summary>
        void InsertObject_Migrate(ATGuid a_parentGuid, string a_rdn, ATDirectoryObject a_object);

        /// <summary>
        /// Loeschen eines Verzeichnisdienst-Eintrages
        /// </summary>
        void DeleteObject(ATGuid a_objectGuid);

        /// <summary>
        /// Umbenennen eines Eintrages im Verzeichnisdienst
        /// </summary>
        void RenameObject(ATDirectoryObject a_object, string a_newRdn);

        /// <summary>
        /// Aendern eines RDN-Values.  Das Attribute aber bleibt gleich
        /// </summary>
        void RenameObjectRdnValue(ATDirectoryObject a_object, string a_newRdn);

        /// <summary>
        /// Verschieben eines Verzeichnisdienst-Eintrages
        /// </summary>
        void MoveObject(ATDirectoryObject a_object, ATGuid a_newParent);

        /// <summary>
        /// Lesen eines Properties
        /// </summary>
        ATDirectoryProperty ReadProperty(ATGuid a_objectGuid, string a_propertyName);

        /// <summary>
        /// Schreiben eines Properties
        /// </summary>
        void WriteProperty(ATGuid a_objectGuid, ATDirectoryProperty a_property);

        /// <summary>
        /// Loeschen eines optionalen Properties
        /// </summary>
        void DeleteProperty(ATGuid a_objectGuid, string a_propertyName);

        /// <summary>
        /// Overloads narrow the children by class names, by query, or by both; a_recursive includes
        /// deeper descendants.
        /// </summary>
        ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, bool a_recursive);
        ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, string[] a_classNames, bool a_recursive);
        ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, ATQuery a_query, bool a_recursive);
        ATDirectoryObjectDictionary GetChildObjects(ATGuid a_parentGuid, string[] a_propertyNames, string[] a_classNames, ATQuery a_query, bool a_recursive);

        /// <summary>
        /// Wurzel-Guid des Organisations-Containers
        ///
        /// Von hier aus befinden sich alle Container, die unter Verwaltung von Atlas.Admin sind
        /// </summary>
        ATGuid OrganisationRootGuid { get; }

        /// <summary>
        /// Konfigurationswurzel unserer Atlas-Server
        ///
        /// Von hier aus befinden die Container, die unter Verwaltung von AtlasConfiguration sind.
        /// </summary>
        ATGuid ConfigurationRootGuid { get; }

        // well known guids

        ATGuid ContainerBuiltinGuid { get; }

        /// <summary>
        /// Container fuer die TAPI-Settings
        /// </summary>
        ATGuid ContainerCTISettingsGuid { get; }

        /// <summary>
        /// Container, welcher die allgemeinen, systembezogenen Varaiblen enthaelt
        ///
        /// Sie wohnen normalerweise unter <see cref="ContainerConnectorGuid" />
        /// </summary>
        ATGuid ContainerGeneralSettingsGuid { get; }

        /// <summary>
        /// Container der Logdateien
        /// </summary>
        ATGuid ContainerLogGuid { get; }

        /// <summary>
        /// Wurzel der Atlas.Connector-Konfiguration
        ///
        /// Sie wohnen normalerweise unter <see cref="ConfigurationRootGuid" />
        /// </summary>
        ATGuid ContainerConnectorGuid { get; }

        /// <summary>
        /// Container der allgemeinen Systemaktionen, wie sie auf Leitungsebene sind
        /// </summary>
        ATGuid GeneralActionsGuid { get; }

        /// <summary>
        /// Container die technische Leitungskonfiguration
        /// </summary>
        ATGuid TelConfigActionsGuid { get; }

        /// <summary>
        /// Container der Benutzerinformationen
        /// </summary>
        ATGuid ContainerUsersGuid { get; }

        /// <summary>
        /// GetDN and GetGuid map between a distinguished name and its object guid.
        /// </summary>
        string GetDN(ATGuid a_objectGuid);
        ATGuid GetGuid(String a_dn);

        /// <summary>
        /// Zerlegt ein gueltigen DN in die Einzelteile
        ///
        /// Achtung: Die Niedrigste Ebene kommt zuerst
        /// </summary>
        /// <param name="a_dn">gueltiger DN</param>
        /// <returns>Array zeigt den DN in Einzelteilen, von der niedrigsten Ebene</returns>
        string[] ExplodeDN(string a_dn);

        /// <summary>
        /// Prueft, ob ein gueltiger DN ist
        /// </summary>
        bool IsValidDN(string a_dn);

        /// <summary>
        /// Prueft, ob ein gueltiger RDN ist
        ///
        /// Ein gueltiger RDN ist ebenfalls zugleich ein gueltiger DN
        /// </summary>
        bool IsValidRDN(string a_rdn);

        /// <summary>
        /// Aufspalten eines gueltigen RDNs in RDN-Attribut und -Wert
        /// </summary>
        bool SplitRDN(string a_rdn, out string a_rdnAttribute, out string a_rdnValue);

        /// <summary>
        /// Erzeugt ein RDN aus RDN-Attribut und -Wert
        /// </summary>
        string BuildRDN(string a_rdnAttribute, string a_rdnValue);

        /// <summary>
        /// a_useMask selects whether the value is masked while building the RDN.
        /// </summary>
        string BuildRDN(string a_rdnAttribute, string a_rdnValue, bool a_useMask);

        /// <summary>
        /// ExplodeDN lists the lowest level first; the reversed form changes that order.
        /// </summary>
        string DNToReverseDN(string a_dn);

        /// <summary>
        /// Collects the property names that belong to the given object classes.
        /// </summary>
        StringCollection GetPropertyNames(string[] a_classNames);

        ATDataConnection DBConnection { get; }
    }
}
