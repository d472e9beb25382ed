/*
 * Singleton cache of transport containers keyed by string, which serves their resources page by
 * page. Each entry records its last access time, and indexer reads refresh it. A timer fires every
 * TTL, and Cleanup drops entries idle longer than TTL. The timer starts when an entry is added and
 * stops when the last entry is removed. The paged indexer filters out given IDs, clamps the page
 * number and returns a copy holding only that page. transportContainersLock guards the dictionary
 * and cleanupTimerLock guards the timer; Remove takes the timer lock while already holding the
 * container lock.
 */
using CALBEREL.Atlas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace CALBEREL.Atlas.Visualization
{
    public class ATVisualResourcePagingService
    {
        /// <summary>
        /// Minutes, used as TTL in the constructor.
        /// </summary>
        private const int DEFAULT_TTL = 20;

        private static readonly ATVisualResourcePagingService instance = new ATVisualResourcePagingService();

        private Timer cleanupTimer;

        private Object cleanupTimerLock;

        private bool cleanupTimerRunning;

        private Dictionary<String, ATVisualResourcePagingServiceData> transportContainers;

        private Object transportContainersLock;

        private TimeSpan ttl;

        private ATVisualResourcePagingService()
        {
            cleanupTimer = null;
            cleanupTimerLock = new object();
            cleanupTimerRunning = false;
            transportContainers = new Dictionary<String, ATVisualResourcePagingServiceData>();
            transportContainersLock = new object();
            // Goes through the TTL setter, which creates the timer stopped (due time -1) with a
            // 20-minute period.
            TTL = new TimeSpan(0, DEFAULT_TTL, 0);
        }

        /// <summary>
        /// Disposes the timer and empties the cache.
        /// </summary>
        ~ATVisualResourcePagingService()
        {
            lock (cleanupTimerLock)
            {
                if (cleanupTimer != null)
                {
                    cleanupTimer.Dispose();
                }
            }

            lock (transportContainersLock)
            {
                transportContainers.Clear();
            }
        }

        public TimeSpan TTL
        {
            get
            {
                return ttl;
            }
            // Setting the TTL while the timer runs re-arms it with the new interval.
            set
            {
                lock (cleanupTimerLock)
                {
                    ttl = value;
                    if (cleanupTimer == null)
                    {
                        // Created disarmed; CleanupStart arms it when the first entry arrives.
                        cleanupTimer = new Timer(Cleanup, null, -1, (int)value.TotalMilliseconds);
                    }
                    else
                    {
                        if (cleanupTimerRunning)
                        {
                            cleanupTimer.Change(value, value);
                        }
                        else
                        {
                            // When the timer is not running, CleanupStop returns without effect.
                            // The new TTL is applied by the next CleanupStart.
                            CleanupStop();
                        }
                    }
                }
            }
        }

        public static ATVisualResourcePagingService Instance
        {
            get { return instance; }
        }

        public void Add(String key, ATVisualTransportContainer transportContainer)
        {
            if ((key != null) && (transportContainer != null))
            {
                lock (transportContainersLock)
                {
                    // Removing first lets an existing key be replaced. If that empties the cache,
                    // the timer is stopped and CleanupStart immediately arms it again. A null key
                    // or container is ignored.
                    Remove(key);
                    transportContainers.Add(key, new ATVisualResourcePagingServiceData(transportContainer));
                    CleanupStart();
                }
            }
        }

        private void Cleanup(Object cleanUpTimer)
        {
            lock (transportContainersLock)
            {
                DateTime utcNow = DateTime.UtcNow;

                // Copies the keys into an array so that Remove can change the dictionary during
                // the loop.
                String[] keys = transportContainers.Keys.Cast<string>().ToArray();

                foreach (String key in keys)
                {
                    // Because the timer period equals TTL, an idle entry can survive almost two
                    // TTLs. For example, with a 20-minute TTL and a last read at 10:01, the 10:20
                    // tick sees 19 minutes and keeps it, and the 10:40 tick removes it.
                    if ((utcNow.Subtract(transportContainers[key].LastAccess)) > TTL)
                    {
                        Remove(key);
                    }
                }
            }
        }

        private void CleanupStart()
        {
            lock (cleanupTimerLock)
            {
                if (!cleanupTimerRunning)
                {
                    cleanupTimerRunning = true;
                    // The first tick comes one TTL after the timer is armed.
                    cleanupTimer.Change(TTL, TTL);
                }
            }
        }

        private void CleanupStop()
        {
            lock (cleanupTimerLock)
            {
                if (cleanupTimerRunning)
                {
                    cleanupTimerRunning = false;
                    // A due time of -1 disables the timer until the next CleanupStart.
                    cleanupTimer.Change(-1, (int)TTL.TotalMilliseconds);
                }
            }
        }

        public Boolean Contains(String key)
        {
            if (key != null)
            {
                lock (transportContainersLock)
                {
                    return transportContainers.ContainsKey(key);
                }
            }
            return false;
        }

        /// <summary>
        /// Contains and the indexer lock again on the same object, which the reentrant Monitor
        /// allows. Reading through the indexer also refreshes the entry's last access. An unknown
        /// key gives 0.
        /// </summary>
        public int GetNumberOfItems(String key)
        {
            lock (transportContainersLock)
            {
                if (Contains(key))
                {
                    return this[key].Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        public int GetNumberOfAvailablePages(int numberOfItems, int pageSize)
        {
            // Ceiling division. For example, 25 items with a page size of 10 give 24/10 + 1 = 3
            // pages, and 0 items give 1 page because -1/10 truncates to 0. pageSize must be
            // positive, since 0 throws DivideByZeroException.
            return ((numberOfItems - 1) / pageSize) + 1;
        }

        public int GetNumberOfAvailablePages(String key, int pageSize)
        {
            lock (transportContainersLock)
            {
                if (Contains(key))
                {
                    return GetNumberOfAvailablePages(this[key].Count, pageSize);
                }
                else
                {
                    return 0;
                }
            }
        }

        public void Remove(String key)
        {
            if (key != null)
            {
                lock (transportContainersLock)
                {
                    if (Contains(key))
                    {
                        transportContainers.Remove(key);
                    }
                    // The timer stops whenever the cache is empty after this call, even if the key
                    // was not present.
                    if (transportContainers.Count.Equals(0))
                    {
                        CleanupStop();
                    }
                }
            }
        }

        public void RemoveAll()
        {
            lock (transportContainersLock)
            {
                transportContainers.Clear();
                CleanupStop();
            }
        }

        public void SortByAttributes(String key, IATVisualFilter filter)
        {
            // A null filter leaves the order unchanged.
            if (filter != null)
            {
                SortByAttributes(key, filter.PagingInformation);
            }
        }

        public void SortByAttributes(String key, ATVisualPagingInformation pagingInformation)
        {
            ATVisualTransportContainer transportContainer = null;
            // The lookup refreshes the entry's last access. Sorting changes the cached container's
            // resources in place, so later page reads see the new order. Null or empty sorting
            // info does nothing.
            if ((transportContainer = this[key]) != null)
            {
                ATVisualPagingColumnSortingInfos infos = null;
                if ((pagingInformation != null))
                {
                    ATVisualPagingColumnSortingInfos pagingSortingInfo = pagingInformation.PagingSortingInfo;
                    {
                        infos = pagingSortingInfo;

                        if ((pagingSortingInfo != null) && (!infos.IsEmpty))
                        {
                            lock (transportContainersLock)
                            {
                                transportContainer.GetResources().SortByAttributes(pagingInformation.PagingSortingInfo);
                            }
                        }
                    }
                }
            }
        }

        public ATVisualTransportContainer this[String key]
        {
            get
            {
                lock (transportContainersLock)
                {
                    // A null or unknown key gives null without touching any entry.
                    if (Contains(key))
                    {
                        transportContainers[key].LastAccess = DateTime.UtcNow;
                        return transportContainers[key].TransportContainer;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public ATVisualTransportContainer this[String key, int page, int pageSize]
        {
            get
            {
                // An empty exclusion list means no resources are filtered out.
                return this[key, page, pageSize, new System.Collections.Specialized.StringCollection()];
            }
        }

        public ATVisualTransportContainer this[String key, int page, int pageSize, System.Collections.Specialized.StringCollection idsToRemove]
        {
            get
            {
                lock (transportContainersLock)
                {
                    if (Contains(key))
                    {
                        transportContainers[key].LastAccess = DateTime.UtcNow;
                        ATVisualTransportContainer transportContainer = transportContainers[key].TransportContainer;

                        if (transportContainer.Count > 0)
                        {
                            ATVisualResourceCollection resources = new ATVisualResourceCollection();

                            // Page counts are based on the filtered list, not on the cached
                            // container's full count.
                            resources.AddRange(transportContainer.GetResources().Where(delegate (IATVisualObject r) { return !idsToRemove.Contains(r.ID); }));

                            int numberOfAvailablePages = GetNumberOfAvailablePages(resources.Count, pageSize);

                            #region Check Page-Index
                            // Clamping: page 0 becomes 1, and page 9 with 3 pages becomes 3. If
                            // filtering removed everything, there is still 1 page, so page 1 is
                            // returned empty.
                            if (page < 1) page = 1;
                            if (page > numberOfAvailablePages) page = numberOfAvailablePages;
                            #endregion

                            // Example: 25 resources, a page size of 10 and page 3 give indexes 20
                            // to 29, so resources 20 to 24 are returned.
                            int indexStart = (page - 1) * pageSize;
                            int indexEnd = (page * pageSize) - 1;

                            // The result is a copy without resources, so the cached container
                            // keeps its full resource list.
                            ATVisualTransportContainer transportContainerResult = (ATVisualTransportContainer)transportContainer.CloneWithoutResources();
                            transportContainerResult.SetResources(resources.Cast<IATVisualObject>().Where(delegate (IATVisualObject v, int i) { return ((i >= indexStart) && (i <= indexEnd)); }).ToArray<IATVisualObject>());
                            transportContainerResult.AvailablePages = numberOfAvailablePages;
                            transportContainerResult.SelectedPage = page;


                            return transportContainerResult;
                        }
                        else
                        {
                            // An empty container is changed in place and returned as the cached
                            // instance itself, with AvailablePages 0 and SelectedPage -1.
                            transportContainer.AvailablePages = 0;
                            transportContainer.SelectedPage = -1;

                            return transportContainer;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
    }
}
