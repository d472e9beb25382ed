/*
 * Maps each permission type to the permissions granted under it and answers whether one set covers
 * another. All Contains overloads funnel into ContainsPermissionScope, which checks one type and
 * its permissions at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [CollectionDataContract]
    public class GraphAppPermissions : Dictionary<GraphAppPermissionType, IEnumerable<GraphPermission>>,
        ICloneable
    {
        public GraphAppPermissions()
        {
            
        }

        public GraphAppPermissions(GraphAppPermissionType permissionType, params GraphPermission[] graphAppPermissions)
        {
            // Stores the params array itself, so later changes to an array passed by the caller
            // show up here.
            this[permissionType] = graphAppPermissions;
        }

        public GraphAppPermissions(GraphAppPermissionType permissionType, IEnumerable<GraphPermission> graphAppPermissions)
        {
            this[permissionType] = graphAppPermissions ?? new List<GraphPermission>();
        }

        public bool Contains(GraphAppPermissions graphAppPermissions)
        {
            // True when every type in the argument is present here with all of its permissions,
            // and true for an empty argument. Example: if this holds Delegated {A, B}, the
            // argument Delegated {A} gives true, while Application {} gives false because that key
            // is missing.
            return graphAppPermissions.All(ContainsPermissionScope);
        }

        public bool Contains(GraphAppPermissionType permissionType, params GraphPermission[] graphAppPermissions)
        {
            return ContainsPermissionScope(new KeyValuePair<GraphAppPermissionType, IEnumerable<GraphPermission>>(permissionType, graphAppPermissions));
        }

        public bool Contains(KeyValuePair<GraphAppPermissionType, IEnumerable<GraphPermission>> graphAppPermissions)
        {
            return ContainsPermissionScope(graphAppPermissions);
        }

        private bool ContainsPermissionScope (KeyValuePair<GraphAppPermissionType, IEnumerable<GraphPermission>> graphAppPermissionScope)
        {
            var key = graphAppPermissionScope.Key;
            var value = graphAppPermissionScope.Value;
            // Membership uses Enumerable.Contains with the default equality of GraphPermission; an
            // absent key fails even when the wanted list is empty.
            return
                TryGetValue(key, out var permissions)
                && value.All(permissionToCompare => permissions.Contains(permissionToCompare));
        }

        public object Clone()
        {
            var clone = new GraphAppPermissions();
            foreach (var permission in this)
            {
                // Each list is copied into a new List, so adding to the clone's lists leaves this
                // one unchanged; the permission objects themselves are shared.
                clone.Add(permission.Key, new List<GraphPermission>(permission.Value));
            }
            return clone;
        }

        public IEnumerable<string> GetPermissionStrings()
        {
            // Delegated {A, B} yields "A(Delegated)" and "B(Delegated)"; ToList fixes the result
            // at call time.
            return this
                .SelectMany(permissions => permissions.Value,
                    (permissions, permission) => $"{permission}({permissions.Key})")
                .ToList();
        }

        public override string ToString()
        {
            var permissionsString = "";
            foreach (var permissionGroup in this)
            {
                // Groups are joined with no separator between them, so two groups read as
                // "Delegated: A, BApplication: C".
                permissionsString += $"{permissionGroup.Key}: {string.Join(", ", permissionGroup.Value)}";
            }

            return permissionsString;
        }
    }
}
