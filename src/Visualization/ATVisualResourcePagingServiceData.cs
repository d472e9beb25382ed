/*
 * Cache entry pairing a transport container with the UTC time of its last read. The constructor
 * sets the time at creation, paging-service reads refresh it, and Cleanup compares it with TTL.
 */
using System;

namespace CALBEREL.Atlas.Visualization
{
    class ATVisualResourcePagingServiceData
    {
        internal DateTime LastAccess { get; set; }

        internal ATVisualTransportContainer TransportContainer { get; set; }

        public ATVisualResourcePagingServiceData(ATVisualTransportContainer transportContainer)
        {
            LastAccess = DateTime.UtcNow;
            TransportContainer = transportContainer;
        }
    }
}
