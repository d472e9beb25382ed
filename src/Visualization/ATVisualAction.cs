/*
 * Abstract base for a single visual action. Subclasses supply the ID, display name, execution,
 * action info and parameter retrieval. The base holds DisplayOrder and
 * UpdateActionInfoBeforeDisplay, both defaulting to 0 and false, which ATVisualActionManager
 * copies onto every action info it returns.
 */
using CALBEREL.Atlas;
using CALBEREL.Atlas.Security;
using System;

namespace CALBEREL.Atlas.Visualization
{
    public abstract class ATVisualAction : IATVisualAction
    {
        #region Properties inkl. Backing Variablen

        public int DisplayOrder { get; set; }

        public bool UpdateActionInfoBeforeDisplay { get; set; }

        #endregion

        #region Abstract Properties and Functions

        public abstract string ActionID { get; }

        public abstract string DisplayName { get; }

        public abstract IATVisualActionResult Execute(string containerID, string objectID, IATVisualParamObject param);

        public abstract ATVisualActionInfo GetActionInfo(string objectID, string objectType, object objectInfo);

        public abstract IATVisualParamObject GetParameter(string containerID, string objectID);

        #endregion

        #region virtual Functions

        /// <summary>
        /// The default throws NotSupportedException.
        /// ATVisualActionManager.GetActionGenericParameter catches only ATSecurityException, so for
        /// an action that does not override this, the exception reaches the caller.
        /// </summary>
        public virtual ATVisualParamGeneric GetGenericParameter(string containerID, string objectID) { throw new NotSupportedException(); }

        #endregion

        #region ctor
        protected ATVisualAction()
        {
            DisplayOrder = 0;
            UpdateActionInfoBeforeDisplay = false;
        }
        #endregion
    }
}
