/*
 * Service contract for managing Graph app entries by ATGuid: list them, optionally by purpose,
 * get, add, update, upsert and remove them. It can also test an app asynchronously and report
 * where an app is in use. AppChanged tells subscribers about changes.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Graph.GraphAppTesting;

namespace CALBEREL.Atlas.Graph
{
    /// <summary>
    /// SessionMode.Required makes WCF demand a session-capable binding, so calls on one channel
    /// share one session.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    [ATWcfShieldExceptions(true, true)]
    [ATContract(typeof(IGraphAppManager))]
    public interface IGraphAppManager
    {
        event EventHandler<AppChangedEventArgs> AppChanged;

        List<GraphAppSerial> GetApps();

        List<GraphAppSerial> GetApps(GraphAppPurpose purpose);

        GraphAppSerial GetApp(ATGuid entryId);

        void AddApp(GraphAppSerial newApp);

        void UpdateApp(GraphAppSerial updatedApp);

        void AddOrUpdate(GraphAppSerial app);

        /// <summary>
        /// Because of params, callers can pass one guid, several guids or an array.
        /// </summary>
        void RemoveApps(params ATGuid[] entryIds);

        Task<List<GraphAppTestResultBase>> TestGraphAppAsync(GraphAppSerial appSerial);

        ICollection<GraphAppUsageReport> CheckIfAppIsInUse(ATGuid entryId);
    }
}
