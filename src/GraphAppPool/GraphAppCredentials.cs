using CALBEREL.Atlas.EfDataModel;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CALBEREL.Atlas.GraphAppPool
{
    #region App data

    /// <summary>
    /// Serializable credentials of one Graph app in the pool. Every constructor runs the
    /// ValidateAndSet helpers, so an instance always has a non-empty AppId, ClientSecret,
    /// RedirectUrl and Tenant and a non-null PermissionsScope.
    /// </summary>
    [DataContract]
    [ServiceKnownType(typeof(ATGuid))]
    public class GraphAppCredentials : AppCredential, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GraphAppCredentials"/> class.
        /// </summary>
        /// <param name="a_app">Graph app to clone</param>
        public GraphAppCredentials(GraphAppCredentials a_app) : base(a_app.Id, a_app.DisplayName)
        {
            // The helpers run in this order, so the first empty value decides which
            // ArgumentException is thrown, and no object is returned.
            ValidateAndSetAppId(a_app.AppId);
            ValidateAndSetClientSecret(a_app.ClientSecret);
            ValidateAndSetDescription(a_app.Description);
            // The scope is cloned, so later edits to the copy's permissions do not change the
            // source app's permissions.
            ValidateAndSetPermissionsScope((GraphAppPermissionsScope)a_app.PermissionsScope.Clone());
            ValidateAndSetRedirectUrl(a_app.RedirectUrl);
            ValidateAndSetTenant(a_app.Tenant);
            // ThrottledUntil is not validated; the copy keeps the source's throttling state.
            ThrottledUntil = a_app.ThrottledUntil;
        }

        /// <summary>Initializes a new instance of the <see cref="GraphAppCredentials"/> class.</summary>
        /// <param name="a_dbsApp">EF graph app</param>
        public GraphAppCredentials(EfGraphApp a_dbsApp) : base(new ATGuid(a_dbsApp.Id), a_dbsApp.Displayname)
        {
            // The stored AppId string is turned into an ATGuid here; an empty GUID is rejected by
            // ValidateAndSetAppId.
            ValidateAndSetAppId(new ATGuid(a_dbsApp.AppId));
            ValidateAndSetClientSecret(a_dbsApp.ClientSecret);
            ValidateAndSetDescription(a_dbsApp.Description);
            // The database row holds no scope, so an app loaded from it always starts with an
            // application scope that has no permissions.
            ValidateAndSetPermissionsScope(new GraphAppPermissionsScope(true));
            ValidateAndSetRedirectUrl(a_dbsApp.AuthorizationRedirectUri);
            ValidateAndSetTenant(a_dbsApp.Tenant);
            // DateTime(0) is the earliest possible moment, so an app loaded from the database is
            // never treated as throttled until someone sets this.
            ThrottledUntil = new DateTime(0);
        }

        /// <summary> Creates a clone of the app. </summary>
        /// <returns> Cloned app. </returns>
        public object Clone()
        {
            // Goes through the copy constructor, so the clone is validated again and gets its own
            // permissions set.
            return new GraphAppCredentials(this);
        }

        /// <summary>
        /// Azure AD app id
        /// </summary>
        [DataMember]
        public ATGuid AppId { get; private set; }

        /// <summary>
        /// Validates and sets the app id in the CTOR. This is backwards compatible approach if the MS Interface changes.
        /// </summary>
        /// <param name="a_appId">The ms app identifier.</param>
        /// <exception cref="ArgumentException">Id of graph app registered with Microsoft Azure can't be empty</exception>
        private void ValidateAndSetAppId(ATGuid a_appId)
        {
            // Only the empty GUID is rejected; the format of the id is not checked here.
            if (a_appId.IsEmptyGuid)
            {
                throw new ArgumentException(ResX.Ids_Ex_graph_GraphAppCredential_AppIdEmpty);
            }

            AppId = a_appId;
        }

        /// <summary>
        /// Client secret (password) of graph app
        /// </summary>
        [DataMember]
        public string ClientSecret { get; private set; }

        /// <summary>
        /// Validates and sets the client secret in the CTOR. This is backwards compatible approach if the MS Interface changes.
        /// </summary>
        /// <param name="a_clientSecret">The ms client secret.</param>
        /// <exception cref="ArgumentException">Client secret (Password) of graph app can't be empty</exception>
        private void ValidateAndSetClientSecret(string a_clientSecret)
        {
            // Null and "" are rejected, but whitespace-only secrets pass.
            if (string.IsNullOrEmpty((a_clientSecret)))
            {
                throw new ArgumentException(ResX.Ids_Ex_graph_GraphAppCredential_ClientSecretEmpty);
            }
            ClientSecret = a_clientSecret;
        }

        /// <summary>
        /// Description in addition to name
        /// </summary>
        [DataMember]
        public string Description { get; private set; }

        /// <summary> Validates and sets the description in the CTOR. This is backwards compatible approach if the MS
        /// Interface changes.</summary>
        /// <param name="a_description">The ms description.</param>
        private void ValidateAndSetDescription(string a_description)
        {
            // No check is made: null or empty descriptions are allowed.
            Description = a_description;
        }

        /// <summary>
        /// Indicates if the app is for application or delegated permissions
        /// </summary>
        [DataMember]
        public GraphAppPermissionsScope PermissionsScope { get; private set; }

        /// <summary>
        /// Validates and sets the permissions scope in the CTOR. This is backwards compatible approach if the Microsoft Interface changes.
        /// </summary>
        /// <param name="a_permissionsScope">The ms permissions scope.</param>
        /// <exception cref="ArgumentException">Scope required</exception>
        private void ValidateAndSetPermissionsScope(GraphAppPermissionsScope a_permissionsScope)
        {
            // Only null is rejected; a scope with no permissions is accepted.
            PermissionsScope = a_permissionsScope ?? throw new ArgumentException(ResX.Ids_Ex_graph_GraphAppCredential_PermissionsScopeEmpty);
        }

        /// <summary>
        /// Gets the redirect URL.
        /// </summary>
        /// <value>The redirect URL.</value>
        [DataMember]
        public string RedirectUrl { get; private set; }

        /// <summary>
        /// Validates and sets the redirect URL in the CTOR. This is backwards compatible approach if the MS Interface changes.
        /// </summary>
        /// <param name="a_redirectUrl">The ms redirect URL.</param>
        /// <exception cref="ArgumentException">The redirect URL of graph app registered with Azure AD can't be empty</exception>
        private void ValidateAndSetRedirectUrl(string a_redirectUrl)
        {
            // Only null or "" fail; the value is not parsed as a URI.
            if (string.IsNullOrEmpty((a_redirectUrl)))
            {
                throw new ArgumentException(ResX.Ids_Ex_graph_GraphAppCredential_RedirectUrlEmpty);
            }
            RedirectUrl = a_redirectUrl;
        }

        /// <summary> Gets the graph tenant. </summary>
        /// <value> The graph tenant. </value>
        [DataMember]
        public string Tenant { get; private set; }

        /// <summary>
        /// Validates and sets the graph tenant in the CTOR. This is backwards compatible approach if the MS Interface changes.
        /// </summary>
        /// <param name="a_tenant">The graph tenant</param>
        /// <exception cref="ArgumentException">The MS tenant identifier can't be empty</exception>
        private void ValidateAndSetTenant(string a_tenant)
        {
            // Null and "" are rejected; the tenant format is not checked.
            if (string.IsNullOrEmpty((a_tenant)))
            {
                throw new ArgumentException(ResX.Ids_Ex_graph_GraphAppCredential_TenantEmpty);
            }
            Tenant = a_tenant;
        }

        /// <summary>
        /// Gets or sets the ms throttled until.
        /// </summary>
        /// <value> The moment in time when the app won't be throttled anymore. </value>
        [DataMember]
        public DateTime ThrottledUntil { get; set; }

        /// <summary>
        /// Creates a DB object.
        /// </summary>
        /// <param name="a_app">Graph app to convert to DB object</param>
        /// <returns>DB object</returns>
        public static EfGraphApp ToEfGraphApp(GraphAppCredentials a_app)
        {
            // Only the stored columns are mapped; PermissionsScope and ThrottledUntil are not
            // written to the database and are lost on a round trip.
            return new EfGraphApp() { AppId = a_app.AppId.Guid.ToString(), Id = a_app.Id.Guid, AuthorizationRedirectUri = a_app.RedirectUrl, ClientSecret = a_app.ClientSecret, Description = a_app.Description, Displayname = a_app.DisplayName, Tenant = a_app.Tenant };
        }
    }

    #endregion App data
}
