/*
 * Class-level attribute that ATVisualActionManager reads from an action type. It supplies the
 * authorization level, the action type used to pick a ResX formatter for logged names, and the
 * container flag passed to PrepareLogging.
 */
using System;

namespace CALBEREL.Atlas.Visualization
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ATVisualActionTypeAttribute : Attribute
    {
        public ATVisualActionAuthorizationLevels ActionAuthorizationLevel { get; set; }
        public ATVisualActionTypes ActionType { get; set; }
        public bool IsContainerAction { get; set; }

        public ATVisualActionTypeAttribute()
        {
            ActionAuthorizationLevel = ATVisualActionAuthorizationLevels.All;
            ActionType = ATVisualActionTypes.Unknown;
            IsContainerAction = false;
        }
    }
}
