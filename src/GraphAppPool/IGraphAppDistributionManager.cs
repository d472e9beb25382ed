/*
 * Hands out Graph apps matching requirements, takes them back by id, optionally with a throttling
 * timeout, and reports app changes.
 */
using System;

namespace CALBEREL.Atlas.GraphAppPool
{
    public interface IGraphAppDistributionManager
    {
        GraphAppCredentials RequestApp(GraphAppRequirements a_scope);

        void ReleaseApp(ATGuid a_appGuid);

        void ReleaseThrottledApp(ATGuid a_appGuid, TimeSpan a_throttlingTimeout);

        event EventHandler<AppChangedEventArgs> AppChanged;
    }
}
