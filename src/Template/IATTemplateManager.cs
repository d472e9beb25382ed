/*
 * Declares the contract for finding templates by parent object or category, linking templates to
 * parents through collectors, creating, saving, duplicating and deleting templates, and querying
 * them by a selector with filter values. Results come back as ATGuid collections, non-generic
 * ArrayLists or string arrays, so callers cast list items themselves.
 */
using System;
using System.Collections;
using CALBEREL.Atlas.Registry;

namespace CALBEREL.Atlas.Template {
    /// <summary>
    /// Selects which field Query filters on. The enum has no Flags attribute, and Copy (5) has the
    /// same bits as Guid | Category (1 | 4), so a value built by OR-ing members cannot be told
    /// apart from Copy.
    /// </summary>
    public enum ATTemplateQueryParam {
        Guid = 1,
        Name = 2,
        Category = 4,
        Copy = 5,
        All = 0X100,
    }

    public interface IATTemplateManager {
        ATTemplate GetTemplateOfCategory(ATGuid a_parentGuid, String a_category);
        ATGuidCollection GetAllParentObjectsWithDirectTemplate(String a_category);
        ATGuidCollection GetAllParentObjectsWithDirectTemplate(ATGuid a_searchTemplateGuid);
        ATGuidCollection GetAllParentObjectsWithDirectTemplate(ATGuidCollection a_searchTemplateGuidList);
        void SetTemplateToParentList(ATGuid a_templateGuid, ATGuidCollection a_parentCollections);
        void SetTemplateCollector(ATGuid a_parentGuid, ATTemplateCollector a_tempCollector);
        void CopyInheritedTemplatesToParentCollector(ATGuid a_parentGuid);
        void RemoveTemplateCollector(ATGuid a_parentGuid);
        ATTemplateCollector GetTemplateCollector(ATGuid a_objectGuid);
        ArrayList GetTemplates(ATGuid a_userGuid, String a_path, String a_instanceName, String a_templateCategory);
        String GetLicenseValueFromTemplate(ATGuid a_guidConfigGroup, String a_templateCategory, String a_valueName, ATGuid a_guidTemplate);
        /// <summary>
        /// Because a_fixDepartment and a_readOnly are ref, callers must assign them before the call
        /// and read them afterwards as extra results.
        /// </summary>
        String[] GetTemplateUnitValues(String a_unitName, String a_instanceName, ATRegistryDepartments.Department a_department, String a_templateCategory, ref Boolean a_fixDepartment, ref Boolean a_readOnly);
        String[] GetTemplateUnitValues(ATGuid a_userGuid, String a_unitName, String a_instanceName, ATRegistryDepartments.Department a_department, String a_templateCategory, ref Boolean a_fixDepartment, ref Boolean a_readOnly);
        void TemplateDelete(ATGuid a_templateGuid);
        ArrayList Query(ATTemplateQueryParam a_queryParm, String a_filtervalue);
        /// <summary>
        /// Hashtable is non-generic, so filter keys and values are not type-checked at compile
        /// time, unlike the single-string overload.
        /// </summary>
        ArrayList Query(ATTemplateQueryParam a_queryParm, Hashtable a_filtervalues);
        ArrayList GetTemplateCategories();
        ATTemplate TemplateGet(ATGuid aTemplateGuid);
        ATGuid TemplateCreate(ATTemplate aTemplate);
        ATGuid TemplateCreate(ATTemplate aTemplate, ATGuid aContainer);
        ATGuid TemplateSave(ATTemplate aTemplate);
        ATGuid TemplateSave(ATTemplate aTemplate, ATGuid aContainer);
        ATGuid TemplateDuplicate(ATGuid aTemplateGuid, ATGuid aContainer);
        bool IsAnyTemplateUnitExists(ArrayList a_unitList);
    }
}
