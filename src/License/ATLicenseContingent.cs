/*
 * Holds license contingents per branch: for each branch id, a map from product code to license
 * count, plus a timestamp string. These live in two collections that must always share the same
 * keys. AddOrReplace, Remove and Clear update both together. Readers such as GetTimeStamp and the
 * age orderings test membership on Configuration and then index the timestamp list directly, so a
 * branch missing from the timestamps would throw KeyNotFoundException there. The aggregate methods
 * merge or sum the per-branch maps, and Clone builds a copy with fresh inner maps through
 * AddOrReplace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.License
{
    public class ATLicenseContingent : ICloneable, IATLicenseContingent
    {
        #region public definitions

        /// <summary>
        /// Maps branch id to product code to license count. Only the setter is private; changes
        /// made to this dictionary from outside bypass the timestamp list.
        /// </summary>
        public Dictionary<ATGuid, Dictionary<int, int>> Configuration { get; private set; }

        #endregion
        internal readonly SortedList<ATGuid, string> _branchIdToTimeStamp;

        public ATLicenseContingent() : this(new Dictionary<ATGuid, Dictionary<int, int>>(), new SortedList<ATGuid, string>())
        {
        }

        /// <summary>
        /// Both collections are stored as given, not copied, so they must hold the same branch ids.
        /// </summary>
        public ATLicenseContingent(Dictionary<ATGuid, Dictionary<int, int>> configuration, SortedList<ATGuid, string> branchIdToTimeStamp)
        {
            Configuration = configuration;
            _branchIdToTimeStamp = branchIdToTimeStamp;
        }

        #region Implementation of IATLicenseContingent

        /// <summary>
        /// The passed map is stored itself, so later changes to it by the caller show up in this
        /// contingent.
        /// </summary>
        public void AddOrReplace(ATGuid branchId, string branchTimeStamp, Dictionary<int, int> productCodeToCount)
        {
            if(Configuration.ContainsKey(branchId))
            {
                Configuration[branchId] = productCodeToCount;
            }
            else
            {
                Configuration.Add(branchId, productCodeToCount);
            }
            if(_branchIdToTimeStamp.ContainsKey(branchId))
            {
                _branchIdToTimeStamp[branchId] = branchTimeStamp;
            }
            else
            {
                _branchIdToTimeStamp.Add(branchId, branchTimeStamp);
            }
        }

        public void Clear()
        {
            Configuration.Clear();
            _branchIdToTimeStamp.Clear();
        }

        public List<ATGuid> GetBranchIds()
        {
            return Configuration.Keys.ToList();
        }

        /// <summary>
        /// Returns an empty string for an unknown branch. Otherwise it relies on a timestamp being
        /// present for every configured branch.
        /// </summary>
        public string GetTimeStamp(ATGuid branchId)
        {
            if(ContainsBranch(branchId))
            {
                return _branchIdToTimeStamp[branchId];
            }
            return string.Empty;
        }

        public List<int> GetProductCodes(ATGuid branchId)
        {
            if(!Configuration.ContainsKey(branchId))
            {
                return new List<int>();
            }
            return Configuration[branchId].Keys.ToList();
        }

        /// <summary>
        /// Deduplicates with a linear List.Contains check and keeps the first occurrence. Example:
        /// branches {1:2, 3:1} and {3:4, 5:1} give 1, 3 and 5.
        /// </summary>
        public List<int> GetProductCodesFromAllBranches()
        {
            List<int> codes = new List<int>();
            GetBranchIds().ForEach(branchId => GetProductCodes(branchId).ForEach(code =>
                {
                    if(!codes.Contains(code))
                    {
                        codes.Add(code);
                    }
                }));
            return codes;
        }

        public bool ContainsBranch(ATGuid branchId)
        {
            return Configuration.ContainsKey(branchId);
        }

        public void Remove(ATGuid branchId)
        {
            Configuration.Remove(branchId);
            _branchIdToTimeStamp.Remove(branchId);
        }

        /// <summary>
        /// Returns 0 both for an unknown branch and for an unlisted product. Use ContainsProduct to
        /// tell these cases apart from a configured count of 0.
        /// </summary>
        public int GetProductCount(ATGuid branchId, int productCode)
        {
            if(ContainsBranch(branchId))
            {
                if(!Configuration[branchId].ContainsKey(productCode))
                {
                    return 0;
                }
                return Configuration[branchId][productCode];
            }
            return 0;
        }

        public int GetProductCountFromAllBranches(int productCode)
        {
            int count = 0;
            // Branches without the product add nothing. With the two branches from the earlier
            // example, code 3 gives 1 + 4 = 5.
            GetBranchIds().ForEach(branchId =>
                {
                    if(Configuration[branchId].ContainsKey(productCode))
                    {
                        count += Configuration[branchId][productCode];
                    }
                });
            return count;
        }

        public Dictionary<int, int> GetProductCodeToCountFromAllBranches()
        {
            // Sums each code by a separate pass over all branches. Example: the two branches above
            // give {1:2, 3:5, 5:1}.
            List<int> productCodes = GetProductCodesFromAllBranches();
            Dictionary<int, int> codesToCount = new Dictionary<int, int>();
            productCodes.ForEach(code => codesToCount.Add(code, GetProductCountFromAllBranches(code)));
            return codesToCount;
        }

        /// <summary>
        /// Checks only Configuration; timestamps play no part.
        /// </summary>
        public bool IsEmpty
        {
            get { return Configuration.Count == 0; }
        }

        /// <summary>
        /// Newest first, because the list sorted by timestamp is reversed. Timestamps compare as
        /// strings, so their format must sort in time order.
        /// </summary>
        public List<ATGuid> GetBranchIdsByProductOrderedByAge(int productCode)
        {
            // Branches without the product are left out. OrderBy keeps equal timestamps in
            // enumeration order, so after Reverse, branches sharing a timestamp come out in the
            // opposite order.
            return GetBranchIds().Where(branchId => Configuration[branchId].ContainsKey(productCode))
                .OrderBy(branchId => _branchIdToTimeStamp[branchId]).Reverse().ToList();
        }

        /// <summary>
        /// Oldest first, by string order of timestamps.
        /// </summary>
        public List<ATGuid> GetBranchIdsOrderedByAgeStartingWithOldest()
        {
            return GetBranchIds().OrderBy(branchId => _branchIdToTimeStamp[branchId]).ToList();
        }

        /// <summary>
        /// Rebuilds the inner count maps entry by entry, so changing counts in the clone leaves
        /// this instance alone. The timestamp strings are shared, which is harmless because strings
        /// are immutable.
        /// </summary>
        public object Clone()
        {
            ATLicenseContingent contingent = new ATLicenseContingent();
            List<ATGuid> branchIds = GetBranchIds();
            foreach(ATGuid branchId in branchIds)
            {
                List<int> productCodesOfBranch = GetProductCodes(branchId);
                string timestamp = GetTimeStamp(branchId);
                Dictionary<int, int> productCodeToCountOfBranch = new Dictionary<int, int>();
                foreach(int code in productCodesOfBranch)
                {
                    int count = GetProductCount(branchId, code);
                    productCodeToCountOfBranch.Add(code, count);
                }
                contingent.AddOrReplace(branchId, timestamp, productCodeToCountOfBranch);
            }
            return contingent;
        }

        public bool ContainsProduct(ATGuid branchId, int productCode)
        {
            return ContainsBranch(branchId) && Configuration[branchId].ContainsKey(productCode);
        }

        #endregion
    }
}
