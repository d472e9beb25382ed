using System.Collections.Generic;

namespace CALBEREL.Atlas.HealthManagement
{
    /// <summary>
    /// Component that reports the resources it needs and can release them on request.
    /// </summary>
    public interface IATHealthClient
    {
        string Name { get; }
        bool IsCleanUpPossible { get; }

        List<ATHealthResource> GetRequiredResources();
        /// <summary>
        /// Versuche die benötigten Resourcen freizugeben
        ///
        /// Ein Synchrones Verhalten wird erwartet
        /// </summary>
        Dictionary<ATHealthResource, ATHealthCleanUpResult> CleanUp(ATHealthTrigger trigger,
            List<ATHealthResource> resourcesToClean);

        /// <summary>
        /// Called to stop the client.
        /// </summary>
        void Stop();
    }
}
