/*
 * Storage contract for Graph apps with the same listing, get, add, update, upsert, remove and
 * AppChanged members as IGraphAppManager. It adds ContainsApp and Try variants of add, update and
 * remove that return a bool instead.
 */
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Graph
{
    public interface IGraphAppRepository
    {
        event EventHandler<AppChangedEventArgs> AppChanged;

        List<GraphAppSerial> GetApps();

        List<GraphAppSerial> GetApps(GraphAppPurpose purpose);

        GraphAppSerial GetApp(ATGuid entryId);

        void AddApp(GraphAppSerial newApp);

        void UpdateApp(GraphAppSerial updatedApp);

        void AddOrUpdate(GraphAppSerial app);

        void RemoveApps(params ATGuid[] entryIds);

        bool ContainsApp(ATGuid entryId);

        bool TryAddApp(GraphAppSerial newApp);

        bool TryUpdateApp(GraphAppSerial updatedApp);

        bool TryRemoveApp(ATGuid entryId);
    }
}
