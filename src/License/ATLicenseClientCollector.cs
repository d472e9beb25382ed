/*
 * Answers per-owner license checks and caches the result for each owner. The first check for an
 * owner builds an Entry holding one single-license client per configured product request, with
 * UsedBy set to that owner. Each later check reuses the entry and stamps LastCheckTime. The
 * constructor registers the instance with ATLicensePollCycleService, and Dispose unregisters it.
 * On each poll-cycle tick, entries not checked for 15 minutes are dropped, so the next check for
 * that owner leases again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CALBEREL.Atlas.License;
using System.Linq;

namespace CALBEREL.Atlas.License
{
    public class ATLicenseClientCollector : IATLicenseClient, IDisposable
    {
        /// <summary>
        /// Product/edition/version templates; each new owner gets one client per element, in the
        /// same order.
        /// </summary>
        private readonly ATLicenseRequest[] m_productLicenses;
        private readonly ConcurrentDictionary<string, Entry> m_concurrentDictionary;
        /// <summary>
        /// Idle age after which an owner's entry is removed. For example, an entry last checked at
        /// 10:00 is removed by the first poll at or after 10:15.
        /// </summary>
        private static readonly TimeSpan TimeToRemoveClient = TimeSpan.FromMinutes( 15 );

        class Entry
        {
            public DateTime LastCheckTime { get; set; }

            private readonly ATSingleLicenseClient[] m_licenses;

            public bool IsValid
            {
                get
                {
                    // An owner counts as licensed only while every one of its clients is
                    // VALID_LICENSE. An empty request array makes All return true.
                    return m_licenses.All( a_lic => a_lic.LicenseState == ATSingleLicenseClient.enumLicenseState.VALID_LICENSE );
                }
            }

            public Entry( ATSingleLicenseClient[] a_licenses )
            {
                m_licenses = a_licenses;
            }
        }

        public ATLicenseClientCollector( ATLicenseRequest[] a_productLicenses )
        {
            m_productLicenses = a_productLicenses;
            m_concurrentDictionary = new ConcurrentDictionary<string, Entry>();
            InitPollCycleTimerEvent();
        }

        public bool CheckOrLeaseLicense( string a_owner, ATLicenseOwnerIdentityType a_ownerType = ATLicenseOwnerIdentityType.OwnerGuid )
        {
            // A SID is mapped to its owner GUID first, so both identity types share one cache key.
            if( a_ownerType == ATLicenseOwnerIdentityType.Sid )
            {
                a_owner = ATLicenseIdentityService.Instance.GetOwnerGuid( a_owner );
            }

            return DoCheckOrLeaseLicense( a_owner );
        }

        private bool DoCheckOrLeaseLicense( string a_owner )
        {
            // ConcurrentDictionary.GetOrAdd may run the factory on more than one racing thread,
            // but only one Entry is stored and returned.
            Entry entry = m_concurrentDictionary.GetOrAdd( a_owner, ValueFactory );
            entry.LastCheckTime = DateTime.UtcNow;
            return entry.IsValid;
        }

        private Entry ValueFactory( string a_ownerId )
        {
            ATSingleLicenseClient[] licenses = m_productLicenses.Select( a_lic => 
                ATLicenseServices.CreateSingleLicenseClient( new ATLicenseRequest
            {
                UsedBy = a_ownerId,
                ProductCode = a_lic.ProductCode,
                Edition = a_lic.Edition,
                Version = a_lic.Version
            } ) ).ToArray();
            return new Entry( licenses );
        }

        private void InitPollCycleTimerEvent()
        {
            ATLicensePollCycleService.Register( this );
        }

        void IATLicenseClient.PollCycleTimerEvent()
        {
            // The dictionary is copied with ToArray before filtering, so removals never change the
            // collection being enumerated.
            var tooOldTimeStamp = DateTime.UtcNow.Subtract( TimeToRemoveClient );
            
            KeyValuePair<string, Entry>[] keyValuePairs = m_concurrentDictionary.ToArray();

            var keyValuePairsView = keyValuePairs.Where( a_entry => a_entry.Value.LastCheckTime < tooOldTimeStamp );

            List<KeyValuePair<string, Entry>> currentEntries = keyValuePairsView.ToList();

            currentEntries.ForEach( a_pair =>
            {
                Entry entryAtLeasingEnd;
                var removed = m_concurrentDictionary.TryRemove( a_pair.Key, out entryAtLeasingEnd );
            } );
        }

        bool IATLicenseClient.IsAlive()
        {
            // The collector always reports itself alive to the poll service.
            return true;
        }

        public void Dispose()
        {
            try
            {
                // Any error while unregistering is swallowed, so Dispose does not throw.
                ATLicensePollCycleService.UnRegister( this );
            }
            catch( Exception )
            {
            }
        }
    }
}
