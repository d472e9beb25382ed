using System;
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Container;
using CALBEREL.Atlas.License;

namespace CALBEREL.Atlas.User {
    /// <summary>
    /// Bit flags that control how a user save is carried out. None = 0 requests nothing extra.
    /// </summary>
    [Flags]
    public enum ATUserSaveFlag {
        None = 0,
        FireOnMasterDataChanged = 1,
        /// <summary>
        /// Still marked Obsolete. Its bit value 2 stays reserved so that saved combinations keep
        /// their meaning.
        /// </summary>
        [Obsolete]
        IncludeAssistantFlag = 2,
        IncludeVipFlag = 4,
    }
    [Flags]
    public enum ATUserIncludeFlag {
        /// <summary>
        /// Empty = 0 selects no user kinds at all.
        /// </summary>
        Empty = 0,
        NormalUser = 1,
        WebUser = 2,
        FederationExtUser = 4,
        CallCenterUser = 8,

        // helper Flags
        LoginUsers = NormalUser | WebUser,
        /// <summary>
        /// Combines every user kind: 1 | 2 | 4 | 8 = 15. LoginUsers covers only 1 | 2 = 3.
        /// </summary>
        AllUsers = NormalUser | WebUser | FederationExtUser | CallCenterUser,
    }

    /// <summary>
    /// Interface to manage branches.
    /// </summary>
    public interface IATBranchManager {
        /// <summary>
        /// Raised when a template that a branch or config group relies on changes.
        /// </summary>
        event EventHandler<ATOnTemplateChangedEventArgs> OnTemplateChanged;

        /// <summary>
        /// Liefert alle Branches und Config-Groups.
        /// </summary>
        /// <param name="aBranches">Verzeichnis der Branches.</param>
        /// <param name="aConfigGroups">Verzeichnis der ConfigGroups.</param>
        /// <param name="aUserCount">gibt an, dass die Anzahl der Benutzer pro Branch/ConfigGroup ermittelt werden soll.</param>
        void QueryAll(out List<ATBranch> aBranches, out List<ATConfigGroup> aConfigGroups, bool aUserCount = false);


        /// <summary>
        /// Liefert die Branch zur angegebenen Guid.
        /// </summary>
        /// <param name="aGuid">Guid der Branch.</param>
        /// <param name="aUserCount">gibt an, dass die Anzahl der Benutzer pro Branch/ConfigGroup ermittelt werden soll.</param>
        /// <returns>Die Branch.</returns>
        ATBranch BranchQuery(ATGuid aGuid, bool aUserCount = false);


        /// <summary>
        /// Bestätigt, dass die angebebene GUID zu einer Branch zugeordnet werden kann.
        /// </summary>
        /// <param name="aGuid">Die Guid.</param>
        /// <returns>True, wenn dei Guid eine Branch kennzeichnet.</returns>
        bool BranchIsBranch(ATGuid aGuid);

        /// <summary>
        /// BranchQueryAll - Diese Function brimgt alle Instanzen von Branch zurueck
        /// </summary>
        /// <param name="aUserCount">gibt an, dass die Anzahl der Benutzer pro Branch ermittelt werden soll.</param>
        /// <param name="aFunctions">Bestimmt, ob die Funktionen der Branch geladen werden sollen.</param>
        /// <param name="aIncludeWellKnown">Steuert, ob in die Suche auch die Wellknown ConfigGroups und
        /// User eingeschlossen werden.</param>
        /// <returns>Alle Branch als List</returns>
        List<ATBranch> BranchQueryAll(bool aUserCount, bool aFunctions, bool aIncludeWellKnown = true);

        /// <summary>
        /// Liefert eine Liste der Tupel bestehend aus Branch und damit verbundene ConfigGroups.
        /// </summary>
        /// <param name="a_admin">Object des Admins.</param>
        /// <param name="aIncludeWellKnown">Steuert, ob in die Suche auch die Wellknown ConfigGroups und
        /// User eingeschlossen werden.</param>
        /// <returns>Liste der Banch und ConfigGroups Tupel</returns>
        List<Tuple<ATBranch, List<ATConfigGroup>>> BranchGetTree(ATAdministrator a_admin, bool aIncludeWellKnown = true);

        /// <summary>
        /// BranchGetNew - Liefert eine neue Instanz von Branch.
        /// </summary>
        /// <param name="aName">Name der Branch.</param>
        /// <param name="aDescription">Beschreibung der Branch.</param>
        /// <returns>Eine neue Instanz von ATBranch</returns>
        ATBranch BranchGetNew(string aName, string aDescription);

        /// <summary>
        /// BranchCreateNew - Legt die Branch an.
        /// </summary>
        /// <param name="aObject">Objekt der neuen Branch.</param>
        void BranchCreateNew(ATBranch aObject);

        /// <summary>
        /// BranchCreateWellKnown - Legt die WellKnown Hierarchie in die Org an.
        /// </summary>
        void BranchCreateWellKnown();

        /// <summary>
        /// BranchDuplicate - Duplicate the Branch and Template from the input Branch.
        /// It creates the new Branch and Template.
        /// </summary>
        /// <param name="aGuid">Guid der duplizierenden Branch.</param>
        /// <param name="aName">Name der neuen Branch.</param>
        /// <param name="aDescription">Beschreibung der neuen Branch.</param>
        /// <returns>Guid der neu angelegten Branch.</returns>
        ATGuid BranchDuplicate(ATGuid aGuid, string aName, string aDescription);

        /// <summary>
        /// BranchUpdate - Updates the Branch information.
        /// </summary>
        /// <param name="aObject">Branch in neuem Zustand</param>
        void BranchUpdate(ATBranch aObject);

        /// <summary>
        /// BranchDelete - Löscht eine Branch anhand ihrer UID.
        /// </summary>
        /// <param name="aGuid">Guid der Branch.</param>
        void BranchDelete(ATGuid aGuid);

        /// <summary>
        /// ConfigGroupQuery - Liefert die ConfigGroup.
        /// </summary>
        /// <param name="aGuid">Guid der ConfigGroup.</param>
        /// <param name="aSupportBranchGuid">Ist true, wenn auch die Guid einer Branch angegeben werden darf.</param>
        /// <param name="aIncludeFunctions">Bestimmt, ob die Funktionen geladen werden sollen.</param>
        /// <param name="aUserCount">gibt an, dass die Anzahl der Benutzer pro ConfigGroup ermittelt werden soll.</param>
        ATConfigGroup ConfigGroupQuery(ATGuid aGuid, bool aSupportBranchGuid, bool aIncludeFunctions = true,
            bool aUserCount = false);

        /// <summary>
        /// ConfigGroupQueryByTemplate - Determines the ConfigGroup that holds the template.
        /// </summary>
        /// <param name="aGuidTemplate">Guid des Templates.</param>
        /// <returns>Komplette ConfigGroup.</returns>
        ATConfigGroup ConfigGroupQueryByTemplate(ATGuid aGuidTemplate);

        /// <summary>
        /// Determines the template to the input function.
        /// </summary>
        /// <param name="aGuid">Guid der ConfigGroup.</param>
        /// <param name="aFunction">Funktion im LDIF-Format.</param>
        /// <returns>Template-Guid.</returns>
        ATGuid ConfigGroupGetTemplate(ATGuid aGuid, string aFunction);

        /// <summary>
        /// ConfigGroupQueryAllInherited - Liefert die ConfigGroups, die von der angegebenen ConfigGroup
        /// für die Function erben.
        /// </summary>
        /// <param name="aConfigGroup">Die ConfigGroup, von der ausgegangen wird.</param>
        /// <param name="aFunction">Die Function.</param>
        /// <returns>Eine Liste von ATConfigGroups.</returns>
        List<ATConfigGroup> ConfigGroupQueryAllInherited(ATConfigGroup aConfigGroup, string aFunction);

        /// <summary>
        /// ConfigGroupQueryAll - Die Function dient primär dem Administrativen UI, um Listen von ConfigGroups darzustellen.
        /// Es liefert alle ConfigGroup zu der übergebenen Brachguid.
        /// </summary>
        /// <param name="aBranchGuid">Die zu betrachtende Branch.</param>
        /// <param name="aUserCount">gibt an, dass die Anzahl der Benutzer pro ConfigGroup ermittelt werden soll.</param>
        /// <param name="aFunctions">Bestimmt, ob die Funktionen der Branch geladen werden sollen.</param>
        /// <param name="aIncludeDefaultConfigGroup">Include default config group in list.</param>
        /// <returns>Liste von Instanzen der ConfigGroup.</returns>
        List<ATConfigGroup> ConfigGroupQueryAll(ATGuid aBranchGuid, bool aUserCount, bool aFunctions, bool aIncludeDefaultConfigGroup);

        /// <summary>
        /// Delivers the well known config-group (called Default within teamdesk) from the root branch.
        /// </summary>
        /// <param name="aBranchGuid">Guid of the branch for which the well known config-group should be returned, must be GUID of root branch.</param>
        /// <returns>Instance of the well known config-group belonging to the root branch.</returns>
        ATConfigGroup ConfigGroupQueryDefault(ATGuid aBranchGuid);

        /// <summary>
        /// ConfigGroupGetNew - Diese Function liefert eine leere Instanz von ConfigGroup
        /// </summary>
        /// <param name="aBranchGuid">Die Branch, der die Config hinzugefügt wird.</param>
        /// <returns>individuelle ConfigGroup.</returns>
        ATConfigGroup ConfigGroupGetNew(ATGuid aBranchGuid);

        /// <summary>
        /// ConfigGroupCreateNew - Diese Function legt die ConfigGroup an.
        /// </summary>
        /// <param name="aBranchGuid">Guid der Branch.</param>
        /// <param name="aObject">individuelle ConfigGroup.</param>
        void ConfigGroupCreateNew(ATGuid aBranchGuid, ATConfigGroup aObject);

        /// <summary>
        /// Updates a configuration group.
        /// </summary>
        /// <param name="aObject">Instance of the config group to be updated.</param>
        /// <param name="aChangedTemplateGuid">Guid of the changed template.</param>
        /// <param name="aChangedFunction">Given function that must be changed.</param>
        /// <param name="aChangedValues">List of modified values.</param>
        void ConfigGroupUpdate(ATConfigGroup aObject, ATGuid aChangedTemplateGuid, string aChangedFunction,
            List<Tuple<string, string, string>> aChangedValues);

        /// <summary>
        /// Atomic updates name and description properties of a config group.
        /// </summary>
        /// <param name="a_guid">Id of configgroup to changed.</param>
        /// <param name="a_name">New name of config group.</param>
        /// <param name="a_description">New description of config group.</param>
        void ConfigGroupUpdateNameAndDescription(ATGuid a_guid, string a_name, string a_description);

        /// <summary>
        /// Renames the ConfigGroup with GUID <paramref name="aGuid"/> to <paramref name="aNewName"/>.
        /// </summary>
        /// <param name="aGuid">GUID of config group.</param>
        /// <param name="aNewName">New value of the name.</param>
        void ConfigGroupRename(ATGuid aGuid, string aNewName);

        /// <summary>
        /// Notifies this manager that any template values have changed.
        /// </summary>
        /// <param name="aChangedTemplateGuid">GUID of the changed template.</param>
        /// <param name="aChangedFunction">Function within the template.</param>
        /// <param name="aChangedValues">New LDIF-Values.</param>
        void ConfigGroupTemplateChanged(ATGuid aChangedTemplateGuid, string aChangedFunction,
            List<Tuple<string, string, string>> aChangedValues);

        /// <summary>
        /// ConfigGroupDelete - Deletes a Configuration Group using its GUID.
        /// </summary>
        /// <param name="aGuid">GUID of Configuration Group.</param>
        void ConfigGroupDelete(ATGuid aGuid);

        /// <summary>
        /// Returns the number of the ConfigGroups whose branch ist inside of aBranch array
        /// </summary>
        /// <param name="aBranches">Branches</param>
        /// <returns>Returns the count of the configgroup which lies in branches</returns>
        int ConfigGroupGetCount(List<ATGuid> aBranches);

        /// <summary>
        /// Stellt den kompletten Pfad der ConfigGroup zusammen.
        /// </summary>
        /// <param name="aGuid">Die ID der Configgroup.</param>
        /// <returns>Den Pfad der ConfigGroup.</returns>
        string ConfigGroupGetPath(ATGuid aGuid);

        /// <summary>
        /// Stellt den kompletten Branch name im Format "Branchname" zusammen.
        /// </summary>
        /// <param name="aGuid">Die ID der Configgroup.</param>
        /// <returns>Den kofigurierten Branch-name</returns>
        string ConfigGroupGetBranchName(ATGuid aGuid);

        /// <summary>
        /// Searches the configuration group dn and branch dn in the given organisation path
        /// and returns its GUIDs.
        /// </summary>
        /// <param name="aPath">Die Branches sind mit &lt;GUID&gt;|&lt;branch name&gt; und sind durch Komma getrennt. </param>
        /// <returns>Die Liste der GUIDs oder null, wenn nichts gefunden wurde.</returns>
        List<ATGuid> ConfigGroupGetFromPath(string aPath);

        /// <summary>
        /// Reloads license information.
        /// </summary>
        void LicenseReload();

        /// <summary>
        /// Keyed by group GUID. The inner dictionary maps an int key to an int count of assigned
        /// licenses.
        /// </summary>
        void UpdateLicenseCountAssigned(Dictionary<ATGuid, Dictionary<int, int>> aConfig);
        /// <summary>
        /// Same shape as UpdateLicenseCountAssigned, but it records configured counts instead of
        /// assigned ones.
        /// </summary>
        void UpdateLicenseCountConfigured(Dictionary<ATGuid, Dictionary<int, int>> aConfig);


        /// <summary>
        /// Returns a pair of feature sequences computed from the given function names.
        /// </summary>
        Tuple<IEnumerable<ATFeature>, IEnumerable<ATFeature>> FunctionsToDefinedFeatures(IEnumerable<string> a_functions);

        /// <summary>
        /// Unlike FunctionsToDefinedFeatures, this resolves the features in the context of a
        /// particular config group.
        /// </summary>
        List<ATFeature> FunctionsToFeatures(IEnumerable<string> a_functions, ATConfigGroup a_configGroup);
    }
}
