/*
 * A test result that adds the permissions an app has and the permissions it needs to the success
 * flag and error of GraphAppTestResultBase. Either set may be null, and both are fixed after
 * construction.
 */
using System;

namespace CALBEREL.Atlas.Graph.GraphAppTesting
{
    public class GraphAppPermissionTestResult : GraphAppTestResultBase
    {
        public GraphAppPermissionTestResult(bool isSuccess, GraphAppPermissions permissionsScope = null, GraphAppPermissions neededPermissionsScope = null, Exception error = null, string errorDisplayMessage = "")
            : base (isSuccess, error, errorDisplayMessage)
        {
            Permissions = permissionsScope;
            NeededPermissions = neededPermissionsScope;
        }
        public GraphAppPermissions Permissions { get; private set; }
        public GraphAppPermissions NeededPermissions { get; private set; }
    }
}
