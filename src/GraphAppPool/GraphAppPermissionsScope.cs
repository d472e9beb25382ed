using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// Scope of a permission
    /// </summary>
    [DataContract]
    public class GraphAppPermissionsScope : System.ICloneable
    {
        /// <summary>Initializes a new instance of the <see cref="GraphAppPermissionsScope" /> class.</summary>
        /// <param name="a_isApplicationScope">If set to <c>true</c> [an application scope is requested].</param>
        /// <param name="a_scope">The permissions.</param>
        public GraphAppPermissionsScope(bool a_isApplicationScope, HashSet<GraphPermission> a_scope)
        {
            // The set is kept as given, not copied, so the caller and this scope share it.
            IsApplicationScope = a_isApplicationScope;
            Permissions = a_scope;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphAppPermissionsScope"/> class.
        /// </summary>
        /// <param name="a_isApplicationScope">If set to <c>true</c> [an application scope is requested].</param>
        public GraphAppPermissionsScope(bool a_isApplicationScope) : this(a_isApplicationScope, new HashSet<GraphPermission>())
        {
        }

        /// <summary>
        /// The parameterless constructor gives a delegated scope (false) with no permissions.
        /// </summary>
        public GraphAppPermissionsScope() : this(false, new HashSet<GraphPermission>())
        {
        }

        /// <summary>
        /// Indicates whether the scope is enabled for application or delegated permissions (true = application permissions, false = delegated permissions)
        /// </summary>
        [DataMember]
        public bool IsApplicationScope { get; set; }

        /// <summary>
        /// List of permissions
        /// </summary>
        [DataMember]
        public HashSet<GraphPermission> Permissions { get; set; }

        /// <summary>
        /// Checks if this scope contains the given permission.
        /// </summary>
        /// <param name="a_permission"></param>
        /// <returns>True if the scope contains the permission, otherwise false</returns>
        public bool DoesContain(GraphPermission a_permission)
        {
            // Throws NullReferenceException if Permissions was set to null.
            return this.Permissions.Contains(a_permission);
        }

        /// <summary>Checks if the given scope is compatible with this. To be compatible means to have the same scope type (application/delegated) and to have all permissions.</summary>
        /// <param name="a_appScope">The given graph app scope</param>
        /// <returns>True if the given scope is compatible with this, otherwise false</returns>
        public bool IsCompatible(GraphAppPermissionsScope a_appScope)
        {
            //App is only compatible when in the same scope
            if (a_appScope.IsApplicationScope == this.IsApplicationScope)
            {
                //All permissions of the app must be included in this
                foreach (GraphPermission requiredPermission in a_appScope.Permissions)
                {
                    // Only the given scope's permissions are checked against this one; extra
                    // permissions held here do not matter. Example: this = {CalendarsRead,
                    // UserReadAll}, given = {CalendarsRead} gives true.
                    bool isMatching = this.Permissions.Contains(requiredPermission);

                    //No matching permission means we don't have this particlar permission we need to check - therefore not compatible
                    if (!isMatching)
                    {
                        // One missing permission is enough to reject the scope.
                        return false;
                    }
                }
                // A given scope with no permissions and the same scope type is always compatible.
                return true;
            }
            else
            {
                // An application scope and a delegated scope are never compatible, whatever their
                // permissions.
                return false;
            }
        }

        /// <summary>Creates a deep copy of this instance</summary>
        /// <returns>Clone of this scope</returns>
        public object Clone()
        {
            // GraphPermission is an enum, so copying the entries into a new set gives a full copy.
            HashSet<GraphPermission> cloneSet = new HashSet<GraphPermission>();
            foreach(GraphPermission permission in Permissions)
            {
                cloneSet.Add(permission);
            }        

            // The clone keeps the scope type and owns its own set.
            return new GraphAppPermissionsScope(this.IsApplicationScope, cloneSet);
        }
    }
}
