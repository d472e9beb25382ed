/*
 * Converts app settings in both directions between the serializable GraphAppSerial form and the
 * EfGraphApp entity of the data model. The two whole-object methods copy fields one to one and
 * pass the two enum fields to the four switch helpers, which map each named member to its namesake
 * on the other side. The notification settings are flattened into four entity columns on the way
 * out and rebuilt into a new GraphAppNotificationsSerial on the way back.
 */
using System;
using CALBEREL.Atlas.EfDataModel;

namespace CALBEREL.Atlas.Graph
{
    public class EfGraphAppParser
    {
        /// <summary>
        /// Requires graphApp.Notifications to be non-null, since its four members are read
        /// directly; the entry id becomes the entity key and the app id is stored as the string
        /// form of its Guid.
        /// </summary>
        public static EfGraphApp ToEfGraphApp(GraphAppSerial graphApp)
        {
            return new EfGraphApp
            {
                Id = graphApp.EntryId.Guid,
                AppId = graphApp.AppId.Guid.ToString(),
                AuthorizationRedirectUri = graphApp.AuthorizationRedirectUri,
                ClientSecret = graphApp.ClientSecret,
                Description = graphApp.Description,
                Displayname = graphApp.DisplayName,
                Domain = graphApp.Domain,
                NotificationsActivated = graphApp.Notifications.Activated,
                NotificationsListenerHost = graphApp.Notifications.ListenerHost,
                NotificationsListenerPort = graphApp.Notifications.ListenerPort,
                NotificationsUrl = graphApp.Notifications.Url,
                PermissionType = ToEfGraphAppPermissionType(graphApp.PermissionType),
                Purpose = ToEfGraphAppPurpose(graphApp.Purpose),
                Tenant = graphApp.Tenant
            };
        }

        /// <summary>
        /// Reverses ToEfGraphApp: the string AppId is parsed back through the ATGuid constructor,
        /// and a null listener port falls back to DefaultNotificationsListenerPort, so an entity
        /// with no port yields 9700.
        /// </summary>
        public static GraphAppSerial ToGraphAppCredentials(EfGraphApp e)
        {
            return new GraphAppSerial(new ATGuid(e.Id))
            {
                AppId = new ATGuid(e.AppId),
                AuthorizationRedirectUri = e.AuthorizationRedirectUri,
                ClientSecret = e.ClientSecret,
                Description = e.Description,
                DisplayName = e.Displayname,
                Domain = e.Domain,
                Notifications = new GraphAppNotificationsSerial(
                    e.NotificationsActivated,
                    e.NotificationsListenerHost,
                    e.NotificationsListenerPort.GetValueOrDefault(GraphAppNotificationsSerial.DefaultNotificationsListenerPort),
                    e.NotificationsUrl),
                PermissionType = ToGraphAppPermissionType(e.PermissionType),
                Purpose = ToGraphAppPurpose(e.Purpose),
                Tenant = e.Tenant
            };
        }

        /// <summary>
        /// Any value outside the three named members, such as an integer cast to the enum, throws
        /// ArgumentOutOfRangeException rather than mapping to Undefined.
        /// </summary>
        public static EfGraphAppPermissionType ToEfGraphAppPermissionType(GraphAppPermissionType permissionType)
        {
            switch (permissionType)
            {
                case GraphAppPermissionType.Undefined: return EfGraphAppPermissionType.Undefined;
                case GraphAppPermissionType.Delegated: return EfGraphAppPermissionType.Delegated;
                case GraphAppPermissionType.Application: return EfGraphAppPermissionType.Application;
                default: throw new ArgumentOutOfRangeException(nameof(permissionType), permissionType, null);
            }
        }

        /// <summary>
        /// Mirrors ToEfGraphAppPermissionType; an unlisted stored value throws instead of being
        /// read as Undefined, so a row with such a value fails the whole ToGraphAppCredentials
        /// call.
        /// </summary>
        public static GraphAppPermissionType ToGraphAppPermissionType(EfGraphAppPermissionType efPermissionType)
        {
            switch (efPermissionType)
            {
                case EfGraphAppPermissionType.Undefined: return GraphAppPermissionType.Undefined;
                case EfGraphAppPermissionType.Delegated: return GraphAppPermissionType.Delegated;
                case EfGraphAppPermissionType.Application: return GraphAppPermissionType.Application;
                default: throw new ArgumentOutOfRangeException(nameof(efPermissionType), efPermissionType, null);
            }
        }

        /// <summary>
        /// Maps the four named purposes one to one; any other value throws
        /// ArgumentOutOfRangeException, which also aborts ToEfGraphApp.
        /// </summary>
        public static EfGraphAppPurpose ToEfGraphAppPurpose(GraphAppPurpose purpose)
        {
            switch (purpose)
            {
                case GraphAppPurpose.Other: return EfGraphAppPurpose.Other;
                case GraphAppPurpose.ClientCalendarSync: return EfGraphAppPurpose.ClientCalendarSync;
                case GraphAppPurpose.ServerCalendarSync: return EfGraphAppPurpose.ServerCalendarSync;
                case GraphAppPurpose.ServerContactSync: return EfGraphAppPurpose.ServerContactSync;
                default: throw new ArgumentOutOfRangeException(nameof(purpose), purpose, null);
            }
        }

        /// <summary>
        /// Applies the same rule as ToEfGraphAppPurpose in the reverse direction.
        /// </summary>
        public static GraphAppPurpose ToGraphAppPurpose(EfGraphAppPurpose efPurpose)
        {
            switch (efPurpose)
            {
                case EfGraphAppPurpose.Other: return GraphAppPurpose.Other;
                case EfGraphAppPurpose.ClientCalendarSync: return GraphAppPurpose.ClientCalendarSync;
                case EfGraphAppPurpose.ServerCalendarSync: return GraphAppPurpose.ServerCalendarSync;
                case EfGraphAppPurpose.ServerContactSync: return GraphAppPurpose.ServerContactSync;
                default: throw new ArgumentOutOfRangeException(nameof(efPurpose), efPurpose, null);
            }
        }
    }
}
