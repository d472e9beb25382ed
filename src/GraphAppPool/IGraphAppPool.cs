using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.EfDataModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// Defines simple methods to manipulate and manage Graph Apps. <seealso cref="IGraphAppDistributionManager"/>
    /// Is marked ShieldExceptions = true, EnforceExceptionCheck = true
    /// </summary>
    [ATContract(typeof(IGraphAppPool), null)]
    [ATWcfShieldExceptions(true, true)]
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IGraphAppPool : IGraphAppDistributionManager
    {
        /// <summary>
        /// Gets the apps.
        /// </summary>
        /// <value>
        /// The apps.
        /// </value>
        List<EfGraphApp> GetApps();

        /// <summary>
        /// Gets the app.
        /// </summary>
        /// <param name="a_appGuid">The graph app identifier.</param>
        /// <returns>Specific graph app</returns>
        EfGraphApp GetApp(string a_appGuid);

        /// <summary>
        /// Gets the app.
        /// </summary>
        /// <param name="a_appGuid">The graph app identifier.</param>
        /// <returns>Specific graph app</returns>
        EfGraphApp GetApp(Guid a_appGuid);

        /// <summary>
        /// Gets the app.
        /// </summary>
        /// <param name="a_appGuid">The graph app identifier.</param>
        /// <returns>Specific graph app</returns>
        EfGraphApp GetApp(ATGuid a_appGuid);

        /// <summary>
        /// Gets the app credential.
        /// </summary>
        /// <param name="a_appGuid">The graph app identifier.</param>
        /// <returns>Specific graph app credential</returns>
        GraphAppCredentials GetAppCredential(ATGuid a_appGuid);

        /// <summary>
        /// Adds the graph app.
        /// </summary>
        /// <param name="a_newApp">The new graph app.</param>
        void AddApp(EfGraphApp a_newApp);

        /// <summary>
        /// Adds the graph app credential.
        /// </summary>
        /// <param name="a_newApp">The new graph app credential.</param>
        void AddApp(GraphAppCredentials a_newApp);

        /// <summary>
        /// Updates the graph app.
        /// </summary>
        /// <param name="a_updatedApp">The updated graph app.</param>
        void UpdateApp(EfGraphApp a_updatedApp);

        /// <summary>
        /// Updates the graph app credential.
        /// </summary>
        /// <param name="a_updatedApp">The updated graph app credential.</param>
        void UpdateApp(GraphAppCredentials a_updatedApp);

        /// <summary>
        /// Adds or updates the graph app.
        /// </summary>
        /// <param name="a_app">The graph app.</param>
        void AddOrUpdate(EfGraphApp a_app);

        /// <summary>
        /// Adds or updates the graph app credential.
        /// </summary>
        /// <param name="a_app">The graph app credential.</param>
        void AddOrUpdate(GraphAppCredentials a_app);

        /// <summary>
        /// Removes the graph app.
        /// </summary>
        /// <param name="a_removeApp">The remove graph app.</param>
        void RemoveApp(Guid a_removeApp);

        /// <summary>
        /// Removes the graph apps.
        /// </summary>
        /// <param name="a_removeApp">The remove graph apps.</param>
        void RemoveApps(Guid[] a_removeApp);

        /// <summary>
        /// Tests configuration of a Graph app with given data.
        /// </summary>
        /// <param name="a_appId">MicrosoftGraph App Id</param>
        /// <param name="a_clientSecret">MicrosoftGraph App Client Secret</param>
        /// <param name="a_tenant">MicrosoftGraph Tenant</param>
        /// <param name="a_redirectUrl">MicrosoftGraph App Redirect URL</param>
        /// <param name="a_appName">Ms Graph App Name</param>
        /// <returns></returns>
        GraphAppEvalutationResult TestGraphAppConfiguration(string a_appId, string a_clientSecret, string a_tenant, string a_redirectUrl, string a_appName);
    }
}
