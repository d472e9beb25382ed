/*
 * Batches license allocation and release requests for users. Other user and contingent
 * configuration calls are forwarded to the objects that ATLicenseServices returns. Request and
 * Release only record entries in two local queues. Nothing reaches the license service until
 * CommitRequestAndRelease hands both queues over in a single ProcessLicenseRequests call and then
 * empties them. CancelRequestAndRelease drops the queues unsent, and every other member, including
 * ReleaseAll, calls the service directly each time without touching the queues.
 */
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.License;

namespace CALBEREL.Atlas.License
{
    public class ATLicenseConfigurationClient : IATLicenseUserConfiguration, IATLicenseContingentConfiguration
    {
        /// <summary>
        /// Pending allocations, kept in call order; duplicates are not merged. Filled by Request
        /// and emptied by a commit or a cancel.
        /// </summary>
        private readonly List<ATLicenseUserConfigRequestData> _allocateRequests;
        /// <summary>
        /// Pending releases, handled like the allocation queue and always sent together with it in
        /// the same service call.
        /// </summary>
        private readonly List<ATLicenseUserConfigRequestData> _releaseRequests;

        public ATLicenseConfigurationClient()
        {
            _allocateRequests = new List<ATLicenseUserConfigRequestData>();
            _releaseRequests = new List<ATLicenseUserConfigRequestData>();
        }

        #region IATLicenseUserConfiguration Members

        /// <summary>
        /// Records one request for the given product codes, branch and user; it has no effect until
        /// the next commit.
        /// </summary>
        public void Request(List<int> productCodes, ATGuid branchId, ATGuid userId, string userTimestamp)
        {
            ATLicenseUserConfigRequestData requestData = new ATLicenseUserConfigRequestData(productCodes, branchId, userId, userTimestamp);
            _allocateRequests.Add(requestData);
        }

        public void Release(List<int> productCodes, ATGuid branchId, ATGuid userId, string userTimestamp)
        {
            ATLicenseUserConfigRequestData requestData = new ATLicenseUserConfigRequestData(productCodes, branchId, userId, userTimestamp);
            _releaseRequests.Add(requestData);
        }

        /// <summary>
        /// With both queues empty the service is not contacted. If ProcessLicenseRequests throws,
        /// the clearing step is not reached and both queues keep their entries for a later commit
        /// or a cancel.
        /// </summary>
        public void CommitRequestAndRelease()
        {
            if(IsNothingToCommit())
            {
                return;
            }
            ATLicenseServices.GetLicenseUserConfiguration().ProcessLicenseRequests(_allocateRequests, _releaseRequests);
            CancelRequestAndRelease();
        }

        private bool IsNothingToCommit()
        {
            return _releaseRequests.Count == 0 && _allocateRequests.Count == 0;
        }

        public void CancelRequestAndRelease()
        {
            _allocateRequests.Clear();
            _releaseRequests.Clear();
        }

        /// <summary>
        /// Goes straight to the service, so it takes effect at once and leaves any requests still
        /// queued here in place.
        /// </summary>
        public void ReleaseAll(ATGuid branchId, ATGuid userId, string userTimestamp)
        {
            ATLicenseServices.GetLicenseUserConfiguration().ReleaseAllLicenses(branchId, userId, userTimestamp);
        }

        public List<int> GetProductCodes(ATGuid branchId, ATGuid userId)
        {
            return ATLicenseServices.GetLicenseUserConfiguration().GetProductCodes(branchId, userId);
        }
        public List<ATFeature> GetFeatures(ATGuid branchId, ATGuid userId)
        {
            return ATLicenseServices.GetLicenseUserConfiguration().GetFeatures(branchId, userId);
        }

        #endregion

        #region IATLicenseContingentConfiguration Members

        /// <summary>
        /// Each contingent member below fetches the service object anew on every call and passes
        /// its arguments through unchanged.
        /// </summary>
        public void Reset()
        {
            ATLicenseServices.GetLicenseContingentConfiguration().Reset();
        }

        public void Enable(IATLicenseContingent contingentConfig)
        {
            ATLicenseServices.GetLicenseContingentConfiguration().Enable(contingentConfig);
        }

        public void Disable()
        {
            ATLicenseServices.GetLicenseContingentConfiguration().Disable();
        }

        public bool IsEnabled
        {
            get { return ATLicenseServices.GetLicenseContingentConfiguration().IsEnabled; }
        }

        public IATLicenseContingent GetCurrent()
        {
            return ATLicenseServices.GetLicenseContingentConfiguration().GetCurrent();
        }

        public void Add(ATGuid branchId, Dictionary<int, int> contingent, string branchTimestamp)
        {
            ATLicenseServices.GetLicenseContingentConfiguration().Add(branchId, contingent, branchTimestamp);
        }

        public void Update(ATGuid branchId, Dictionary<int, int> contingent, string licenceTimestamp)
        {
            ATLicenseServices.GetLicenseContingentConfiguration().Update(branchId, contingent, licenceTimestamp);
        }

        public void Remove(ATGuid branchId)
        {
            ATLicenseServices.GetLicenseContingentConfiguration().Remove(branchId);
        }

        public IATLicenseContingentInfo GetContingentInfo()
        {
            return ATLicenseServices.GetLicenseContingentConfiguration().GetContingentInfo();
        }

        #endregion
    }
}
