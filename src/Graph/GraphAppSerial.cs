/*
 * A serializable, cloneable record of one Graph app credential, which the repository stores and
 * passes in change events.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CALBEREL.Atlas.Graph
{
    [ServiceKnownType(typeof(ATGuid))]
    [DataContract]
    public class GraphAppSerial : ICloneable
    {
        /// <summary>
        /// If set to <see cref="ATGuid.Empty"/>, then <see cref="GraphAppRepositoryBase.AddApp(GraphAppSerial)"/> will create a new ID.
        /// AppId is the ID of the app, used in urls like this applicationId={client_id}https://learn.microsoft.com/en-us/entra/identity-platform/v2-admin-consent
        /// </summary>
        [DataMember]
        public ATGuid EntryId { get; set; }
        [DataMember]
        public ATGuid AppId { get; set; } = ATGuid.Empty;
        [DataMember]
        public string AuthorizationRedirectUri { get; set; }
        [DataMember]
        public string ClientSecret { get; set; }
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Setters for DisplayName and Tenant turn null or whitespace into "", so reading them
        /// after construction or assignment never gives null.
        /// </summary>
        string _displayName = "";
        [DataMember]
        public string DisplayName { get =>_displayName; set => _displayName = string.IsNullOrWhiteSpace(value) ? "" : value; }
        [DataMember]
        public string Domain { get; set; }
        /// <summary>
        /// Each instance starts with its own clone of the shared Default, so changing one app's
        /// notifications leaves Default and other apps untouched.
        /// </summary>
        [DataMember]
        public GraphAppNotificationsSerial Notifications { get; set; } = (GraphAppNotificationsSerial)GraphAppNotificationsSerial.Default.Clone();
        [DataMember]
        public GraphAppPermissionType PermissionType { get; set; }
        [DataMember]
        public GraphAppPurpose Purpose { get; set; }
        string _tenant = "";
        [DataMember]
        public string Tenant { get => _tenant; set => _tenant = (string.IsNullOrWhiteSpace(value) ? "" : value); }
        [DataMember]
        public DateTime ThrottledUntil { get; set; }

        public GraphAppSerial()
        {
            // The empty ID marks a new entry, and GraphAppRepositoryBase.AddApp replaces it with a
            // fresh one.
            EntryId = ATGuid.EmptyGuid();
        }

        public GraphAppSerial(ATGuid entryId)
        {
            EntryId = entryId;
        }

        public GraphAppSerial(GraphAppSerial app)
        {
            EntryId = app.EntryId;
            AppId = app.AppId;
            AuthorizationRedirectUri = app.AuthorizationRedirectUri;
            ClientSecret = app.ClientSecret;
            Description = app.Description;
            DisplayName = app.DisplayName;
            Domain = app.Domain;
            // Notifications is the only member cloned. The other members are assigned directly,
            // and strings are immutable.
            Notifications = (GraphAppNotificationsSerial)app.Notifications.Clone();
            PermissionType = app.PermissionType;
            Purpose = app.Purpose;
            Tenant = app.Tenant;
            ThrottledUntil = app.ThrottledUntil;
        }

        /// <summary>
        /// Returns a copy made by the copy constructor, which the repository uses for the snapshots
        /// in its AppChanged events.
        /// </summary>
        public object Clone()
        {
            return new GraphAppSerial(this);
        }
    }
}
