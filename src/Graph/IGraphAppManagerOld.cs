/*
 * Marked Obsolete, so any use is flagged at build time. It offers Try-style add, update and remove
 * that return a bool, plus a cache membership check.
 */
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Graph
{
    [Obsolete]
    public interface IGraphAppManagerOld
    {
        event EventHandler<AppChangedEventArgs> AppChanged;

        bool TryAddApp(GraphAppSerial graphApp);

        bool TryUpdateApp(GraphAppSerial newGraphApp);

        List<GraphAppSerial> GetApps();

        List<GraphAppSerial> GetApps(GraphAppPurpose purpose);

        GraphAppSerial GetApp(ATGuid entryId);

        void AddOrUpdate(GraphAppSerial app);

        bool TryRemove(ATGuid entryId);

        bool CacheContains(ATGuid entryId);
    }
}
