/*
 * Declares a counter category with a total-requests counter and two tagged counters, plus a
 * service that updates them. RegisterCounters fills these properties by reflection, so they stay
 * null until the definition is registered. HandleRequest increments the total, then fetches the
 * request-rate counter tagged with the endpoint, method and status. It caches that counter under a
 * composite key, so the WithTag chain runs once per combination. UpdateConnectionCount writes an
 * absolute count to the counter tagged with the service.
 */
using System.Collections.Concurrent;

namespace CALBEREL.Atlas.Performance
{
    /// <summary>
    /// Example definition of a performance counter category
    /// </summary>
    public class ExamplePerformanceCounters : PerformanceCounterDefinition
    {
        public ExamplePerformanceCounters()
            : base("Example Service", "Example service performance counters")
        {
        }

        [PerformanceCounter("Total Requests", "Total number of requests processed", CounterType.NumberOfItems32)]
        public IPerformanceCounter TotalRequests { get; set; }

        [PerformanceCounter("Request Rate", "Requests per second by endpoint and method", CounterType.RateOfCountsPerSecond32)]
        public ITaggedPerformanceCounter RequestRate { get; set; }

        [PerformanceCounter("Active Connections", "Current number of active connections", CounterType.NumberOfItems32)]
        public ITaggedPerformanceCounter ActiveConnections { get; set; }
    }

    /// <summary>
    /// Example service that caches its tagged counter instances
    /// </summary>
    public class ExampleServiceWithCaching
    {
        private readonly ExamplePerformanceCounters _counters;
        private readonly ConcurrentDictionary<string, ITaggedPerformanceCounter> _requestCounterCache = new ConcurrentDictionary<string, ITaggedPerformanceCounter>();

        public ExampleServiceWithCaching(ExamplePerformanceCounters counters)
        {
            _counters = counters;
        }

        public void HandleRequest(string endpoint, string method, int statusCode)
        {
            _counters.TotalRequests.ChangeBy(1);

            // For endpoint "/orders", method "GET" and status 200, the key is "/orders|GET|200".
            var cacheKey = $"{endpoint}|{method}|{statusCode}";
            var requestCounter = _requestCounterCache.GetOrAdd(
                cacheKey,
                _ => _counters.RequestRate
                    .WithTag("endpoint", endpoint)
                    .WithTag("method", method)
                    .WithTag("status", statusCode));

            requestCounter.ChangeBy(1);
        }

        public void UpdateConnectionCount(string service, int count)
        {
            var connectionCounter = _counters.ActiveConnections.WithTag("service", service);
            // Set replaces the value instead of adding to it, so count must be the current total.
            connectionCounter.Set(count);
        }
    }
}
