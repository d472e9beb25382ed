/*
 * A single-license client that is not renewed by polling; its state is pushed to it from outside
 * through NotifyStateChange. It remembers the request it was created for and exposes the product
 * code and current state. Each real state change fires a NEW, REMOVED or CHANGED flag, derived
 * from the old and new state, to the change listeners of the base class.
 */
using System;
using System.Collections;
using CALBEREL.Atlas.Runtime;

namespace CALBEREL.Atlas.License
{
    [Serializable]
    public class ATSingleLicenseNoLeaseClient : ATSingleLicenseClient, IATSingleLicenseNoLeaseClient
    {
        public ATSingleLicenseNoLeaseClient(ATGuid a_guid, ATGuid a_licenseOwnerGuid, Int32 a_singleLicenseLfNr, ATLicenseProductInfo a_resultantProductInfo, Int32 a_resultantLeaseTime, Hashtable a_resultantProductSpecificInformations, IATLicense a_license, ArrayList a_productUpdateLicenses, ATLicenseBinaryDatas a_binaryData, ATLicenseRequest a_originalRequest) : base(a_guid, a_licenseOwnerGuid, a_singleLicenseLfNr, a_resultantProductInfo, a_resultantLeaseTime, a_resultantProductSpecificInformations, a_license, a_productUpdateLicenses, a_binaryData)
        {
            OriginalRequest = a_originalRequest;
        }

        /// <summary>
        /// Builds a client from product info, a demo flag, an owner and a state alone, without
        /// license data or binary data.
        /// </summary>
        public ATSingleLicenseNoLeaseClient(ATLicenseProductInfo a_resultantProductInfo, Boolean a_demo, ATGuid a_licenseOwnerGuid, ATSingleLicenseClient.enumLicenseState a_state, ATLicenseRequest a_originalRequest) : base(a_resultantProductInfo, a_demo, a_licenseOwnerGuid, a_state)
        {
            OriginalRequest = a_originalRequest;
        }

        public int ProductCode
        {
            get { return ResultantProductInfo.Code; }
        }

        /// <summary>
        /// A repeated state is ignored, so listeners see no event. The flag is taken from the old
        /// state before SetState overwrites it, and FireOnChange runs after the new state is
        /// stored. Example: a change from VALID_LICENSE to NO_MORE_LICENSE stores the new state,
        /// then fires REMOVED.
        /// </summary>
        public void NotifyStateChange(ATSingleLicenseClient.enumLicenseState newState)
        {
            if (StateDoesNotChange(newState))
            {
                return;
            }
            ATLicenseServices.LicenseChangeFlags licenseChangeFlag = GetLicenseChangeFlag(GetState(), newState);
            SetState(newState);
            FireOnChange(licenseChangeFlag);
        }

        /// <summary>
        /// Set only by the constructors.
        /// </summary>
        public ATLicenseRequest OriginalRequest { get; private set; }

        private bool StateDoesNotChange(ATSingleLicenseClient.enumLicenseState newState)
        {
            return GetState() == newState;
        }

        /// <summary>
        /// NO_MORE_LICENSE to VALID_LICENSE gives NEW, and VALID_LICENSE to NO_MORE_LICENSE gives
        /// REMOVED. Every other transition is reported as CHANGED.
        /// </summary>
        internal static ATLicenseServices.LicenseChangeFlags GetLicenseChangeFlag(ATSingleLicenseClient.enumLicenseState currentState, ATSingleLicenseClient.enumLicenseState newState)
        {
            if(currentState == ATSingleLicenseClient.enumLicenseState.NO_MORE_LICENSE && newState == ATSingleLicenseClient.enumLicenseState.VALID_LICENSE)
            {
                return ATLicenseServices.LicenseChangeFlags.NEW;
            }
            if(currentState == ATSingleLicenseClient.enumLicenseState.VALID_LICENSE && newState == ATSingleLicenseClient.enumLicenseState.NO_MORE_LICENSE)
            {
                return ATLicenseServices.LicenseChangeFlags.REMOVED;
            }
            return ATLicenseServices.LicenseChangeFlags.CHANGED;
        }

        internal override void RegisterByPollCycleService() {} // No polling.

        public ATSingleLicenseClient.enumLicenseState State
        {
            get { return GetState(); }
        }
    }
}
