/*
 * Maps a Graph module type to the permission scope it needs. Each supported type gets a new scope
 * built from its own fixed permission set on every call, and any other type throws.
 */
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.GraphAppPool
{
	public static class GraphModulePermissionRequirements
	{
		public static GraphAppPermissionsScope ParseToGraphAppPermissionsScope(GraphModuleType a_moduleType)
		{

			switch (a_moduleType)
			{
				case GraphModuleType.Office365PrivateVDir:
					return new GraphAppPermissionsScope(true,
						new HashSet<GraphPermission>() {
							GraphPermission.ContactsRead,});
				case GraphModuleType.Office365CalendarSync:
					return new GraphAppPermissionsScope(true,
						new HashSet<GraphPermission>() {
							GraphPermission.CalendarsRead,
							GraphPermission.MailboxSettingsRead,
							GraphPermission.MailboxSettingsWrite
						}
					);
				default:
					// Any module type without a case here, including a newly added enum value,
					// throws rather than getting an empty scope.
					throw new NotImplementedException(ResX.Ids_Ex_graph_GraphModulePermissionRequirements_ModuleTypeNotParsable(a_moduleType));
			}
		}
	}
}
