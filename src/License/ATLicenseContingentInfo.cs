/*
 * Reports, per branch and product, how many licenses are configured, really available and free,
 * how many are used and how many users are waiting, together with a product state.
 * ATLicenseContingentInfo keeps these entries in a two-level map filled through AddProduct. It
 * offers per-branch and per-product views over that map. When the fixed NoContingentBranchId is
 * the only branch, the contingent counts as disabled and product totals come back as zero.
 * ValidProductCountFromLicensePackage is a separate map that callers set from outside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.License
{

    public class ATLicenseContingentInfoEntry
    {
        /// <summary>
        /// The first three counts and the state are fixed at construction. The two user counts can
        /// be updated later through their public setters.
        /// </summary>
        public int ConfiguredLicenseCount { get; private set; }
        public int RealLicenseCount { get; private set; }
        public int FreeLicenseCount { get; private set; }
        public ATLicenseContingentInfoProductState ProductState { get; private set; }
        public int UserWaitingForLicenseCount { get; set; }
        public int UserUsedLicenseCount { get; set; }

        public ATLicenseContingentInfoEntry(int configuredLicenseCount, int realLicenseCount, int freeLicenseCount, int userWaitingForLicenseCount, int userUsedLicenseCount, ATLicenseContingentInfoProductState productState)
        {
            ConfiguredLicenseCount = configuredLicenseCount;
            RealLicenseCount = realLicenseCount;
            FreeLicenseCount = freeLicenseCount;
            UserWaitingForLicenseCount = userWaitingForLicenseCount;
            UserUsedLicenseCount = userUsedLicenseCount;
            ProductState = productState;
        }
    }

    public class ATLicenseContingentInfo : IATLicenseContingentInfo
    {
        public Dictionary<ATGuid, Dictionary<int, ATLicenseContingentInfoEntry>> Info { get; private set; }
        public Dictionary<int, int> ValidProductCountFromLicensePackage { get; set; }
        /// <summary>
        /// Marker branch id. When it is the only key in Info, IsContingentDisabled reports the
        /// contingent as disabled.
        /// </summary>
        public static ATGuid NoContingentBranchId = new ATGuid("{00000000-1111-2222-3333-444444444444}");

        public ATLicenseContingentInfo()
        {
            Info = new Dictionary<ATGuid, Dictionary<int, ATLicenseContingentInfoEntry>>();
            ValidProductCountFromLicensePackage = new Dictionary<int, int>();
        }

        public Dictionary<ATGuid, ATLicenseContingentInfoProductState> GetBranchProductStates()
        {
            Dictionary<ATGuid, ATLicenseContingentInfoProductState> branchToState =
                new Dictionary<ATGuid, ATLicenseContingentInfoProductState>();
            // Each branch starts at Ok and is ORed with the state of every product it lists, so
            // its result carries every bit set by any of those products. Branches without products
            // get no entry.
            IterateInfo((branchId, productCode) =>
                {
                    if(!branchToState.ContainsKey(branchId))
                    {
                        branchToState.Add(branchId, ATLicenseContingentInfoProductState.Ok);
                    }
                    branchToState[branchId] |= Info[branchId][productCode].ProductState;
                });
            return branchToState;
        }

        private void IterateInfo(Action<ATGuid, int> processBranchIdToProductCode)
        {
            foreach(ATGuid branchId in Info.Keys)
            {
                foreach(int productCode in Info[branchId].Keys)
                {
                    processBranchIdToProductCode(branchId, productCode);
                }
            }
        }

        /// <summary>
        /// Adds up ConfiguredLicenseCount per code. Example: branch A {10: 2} and branch B {10: 3,
        /// 20: 1} give {10:5, 20:1}. With an empty Info the result is empty.
        /// </summary>
        public Dictionary<int, int> GetProductContingentCountFromAllBranches()
        {
            Dictionary<int, int> productCodeToCount = new Dictionary<int, int>();
            if(IsContingentDisabled())
            {
                return CreateDictionaryWithAllProductsAndCountZero();
            }
            IterateInfo((branchId, productCode) =>
                {
                    if(!productCodeToCount.ContainsKey(productCode))
                    {
                        productCodeToCount.Add(productCode, 0);
                    }
                    productCodeToCount[productCode] += Info[branchId][productCode].ConfiguredLicenseCount;
                });
            return productCodeToCount;
        }

        /// <summary>
        /// Info.Count == 1 guarantees that First() here and in the zero-count helper finds an
        /// entry.
        /// </summary>
        private bool IsContingentDisabled()
        {
            return Info.Count == 1 && Info.First().Key == NoContingentBranchId;
        }

        private Dictionary<int, int> CreateDictionaryWithAllProductsAndCountZero()
        {
            // Example: Info holding only the marker branch with products 10 and 20 gives {10:0,
            // 20:0}.
            return Info.First().Value.ToDictionary(productCodeToInfoEntry => productCodeToInfoEntry.Key, productCodeToInfoEntry => 0); 
        }

        /// <summary>
        /// If the branch already has an entry for this product, that entry is kept and the new one
        /// is discarded without notice.
        /// </summary>
        public void AddProduct(ATGuid branchId, int productCode, ATLicenseContingentInfoEntry infoEntry)
        {
            Dictionary<int, ATLicenseContingentInfoEntry> productInfo;
            if(Info.TryGetValue(branchId, out productInfo))
            {
                if(productInfo.ContainsKey(productCode))
                {
                    return;
                }
                productInfo.Add(productCode, infoEntry);
            }
            else
            {
                productInfo = new Dictionary<int, ATLicenseContingentInfoEntry>() {{productCode, infoEntry}};
                Info.Add(branchId, productInfo);
            }
        }

        /// <summary>
        /// Returns the live key collection, so it reflects later AddProduct calls. Enumerating it
        /// while a new branch is added throws InvalidOperationException.
        /// </summary>
        public IEnumerable<ATGuid> GetBranchIds()
        {
            return Info.Keys;
        }

        /// <summary>
        /// Returns null when either the branch or the product is missing.
        /// </summary>
        public ATLicenseContingentInfoEntry GetContingentInfoEntry(ATGuid branchId, int productCode)
        {
            Dictionary<int, ATLicenseContingentInfoEntry> productInfo;
            if(!Info.TryGetValue(branchId, out productInfo))
            {
                return null;
            }
            ATLicenseContingentInfoEntry infoEntry;
            if(productInfo.TryGetValue(productCode, out infoEntry))
            {
                return infoEntry;
            }
            return null;
        }

        /// <summary>
        /// Returns a copy of the codes, or an empty array for an unknown branch, never null.
        /// </summary>
        public IEnumerable<int> GetProductCodes(ATGuid branchId)
        {
            Dictionary<int, ATLicenseContingentInfoEntry> productInfo;
            if(Info.TryGetValue(branchId, out productInfo))
            {
                return productInfo.Keys.ToList();
            }
            return new int[0];
        }
    }
}
