/*
 * Declares handling of workstation templates. A generic ATTemplate can be converted, and templates
 * can be created, saved and read by id. It also resolves the functions a user gets, clears cached
 * data wholly or per user, lists function names by category, and builds a default template from a
 * function list, optionally for a culture.
 */
using System.Collections.Specialized;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Template;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace CALBEREL.Atlas.User
{
    public interface IATWorkstationManager
    {

        
        // -----From Manager
        ATWorkstationTemplate ConvertTemplate(ATTemplate a_template);
        ATGuid CreateTemplate(ATWorkstationTemplate aWorkstationTemplate);
        bool SaveTemplate(ATGuid aObjectId, ATWorkstationTemplate aWorkstationTemplate);
        ATWorkstationTemplate GetTemplate(ATGuid a_objectId);
        /// <summary>
        /// Returned as a set, so each function name appears at most once.
        /// </summary>
        HashSet<string> GetFunctionsForUser(ATGuid a_userGuid);

        void ClearCache();
        void ClearCache(ATGuid a_userGuid);

        string[] GetAssistedDialFunctions();
        string[] GetCTIFunctions();
        string[] GetVoiceFunctions();
        string[] GetFaxFunctions();
        string[] GetSmsFunctions();
        void CreateDefaultTemplate(StringCollection a_functions);
        void CreateDefaultTemplate(StringCollection a_functions, CultureInfo a_cultureInfo);
    }
}
