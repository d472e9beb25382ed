/*
 * Central health monitor. Health clients register and unregister, and callers bracket database,
 * WCF and long-running WCF calls with paired counter increments and decrements. It also exposes
 * CPU time, safe mode, clean-up state and schedule, warnings, and a forced check.
 */
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.HealthManagement
{
    public interface IATHealthManager
    {
        void Register(IATHealthClient client);
        void Unregister(IATHealthClient client);

        bool IsSafeMode { get; }
        bool IsCleanUpRunning { get; }

        /// <summary>
        /// Each Increment needs exactly one matching Decrement, even when the call fails, or
        /// PendingDataBaseCalls stays too high.
        /// </summary>
        void IncrementPendingDataBaseCalls();
        void DecrementPendingDataBaseCalls();
        long PendingDataBaseCalls { get; }

        double TotalProcessorCpuTime { get; }
        double TotalProcessorCPUTime10 { get; }

        DateTime ScheduledCleanUpTime { get; }

        void IncrementPendingTotalWcfCalls();
        void DecrementPendingTotalWcfCalls();
        long PendingTotalWcfCalls { get; }

        void IncrementPendingLongRunningWcfCalls();
        void DecrementPendingLongRunningWcfCalls();
        long PendingLongRunningWcfCalls { get; }

        List<ATHealthWarning> GetWarnings();
        void ForceCheck();
    }
}
