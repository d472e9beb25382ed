/*
 * Maps each GraphAppPurpose to the permission type and the Graph permissions an app needs for it,
 * building a new HashSet on every call.
 */
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Graph
{
    public static class GraphAppPermissionFactory
    {
        public static GraphAppPermissions Create(GraphAppPurpose graphAppPurpose)
        {
            switch (graphAppPurpose)
            {
                case GraphAppPurpose.ServerContactSync:
                    // The server purposes need Application-type permissions, as the server acts for
                    // every user.
                    return new GraphAppPermissions(GraphAppPermissionType.Application, new HashSet<GraphPermission>
                    {
                        GraphPermission.ContactsRead
                    });

                case GraphAppPurpose.ClientCalendarSync:
                    // The client reads the calendar of the user signed in to it, so it needs the
                    // delegated permission only.
                    return new GraphAppPermissions(GraphAppPermissionType.Delegated, new HashSet<GraphPermission>
                    {
                        GraphPermission.CalendarsRead
                    });

                // Like ServerContactSync, this server purpose uses Application permissions;
                // besides reading calendars it needs read and write access to mailbox settings.
                case GraphAppPurpose.ServerCalendarSync:
                    return new GraphAppPermissions(GraphAppPermissionType.Application, new HashSet<GraphPermission>
                    {
                        GraphPermission.CalendarsRead,
                        GraphPermission.MailboxSettingsRead,
                        GraphPermission.MailboxSettingsWrite,
                    });

                // Other requires no permissions at all: an empty set with the Application type.
                case GraphAppPurpose.Other:
                    return new GraphAppPermissions(GraphAppPermissionType.Application, new HashSet<GraphPermission> { });

                // Any value without a case here, such as an integer cast to the enum, throws
                // NotImplementedException with a message built from that value.
                default: throw new NotImplementedException(ResX.Ids_Ex_graph_GraphModulePermissionRequirements_ModuleTypeNotParsable(graphAppPurpose));
            }
        }
    }
}
