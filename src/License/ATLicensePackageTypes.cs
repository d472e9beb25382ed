/*
 * Gathers the small types the licence code passes around: a feature request tied to its user, the
 * product codes of a licence package with names and counts, request data for a user's product
 * configuration, an equality rule for product licence infos and the lookup of the licence version
 * date on server or client. They share no state; each is built and queried on its own.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using CALBEREL.Atlas.Runtime;
using CALBEREL.Atlas.License;

namespace CALBEREL.Atlas.License
{
    #region Public Classes

    [Serializable]
    public class ATLicenseFeatureRequest
    {
        #region Public Properties

        public ATFeature Feature { get; set; }

        public String UsedBy { get; set; }

        #endregion

        /// <summary>
        /// Stores the guid as its ToString text, so the owner check of the string constructor
        /// applies here too.
        /// </summary>
        public ATLicenseFeatureRequest(ATFeature feature, ATGuid usedBy) : this(feature, usedBy.ToString())
        {
        }

        public ATLicenseFeatureRequest(ATFeature feature, string usedBy)
        {
            // The owner is required: null or empty throws ArgumentException before any field is
            // set, while a null feature is accepted.
            if (string.IsNullOrEmpty(usedBy))
            {
                throw new ArgumentException("Argument 'usedBy' is null or empty");
            }
            Feature = feature;
            UsedBy = usedBy;
        }

        public override string ToString()
        {
            return string.Format("Feature: '{0}' UsedBy: '{1}'", Feature, UsedBy);
        }
    }

    [Serializable]
    public class ATLicensePackageCbyX
    {
        private readonly Dictionary<Int32, String> m_codeToName;
        private readonly Dictionary<Int32, Int32> m_codeToCount;

        public bool ExistsLicenseFile { get; private set; }

        public ATLicensePackageCbyX()
        {
            m_codeToName = new Dictionary<int, string>();
            m_codeToCount = new Dictionary<int, int>();
        }

        public void Add(Int32 code, String description, Int32 count)
        {
            // A repeated code replaces the earlier description and count instead of throwing.
            m_codeToName[code] = description;
            m_codeToCount[code] = count;
            // Recomputed on each Add; it turns true once code 9 is added and then stays true,
            // since entries are never removed.
            ExistsLicenseFile = m_codeToName.ContainsKey(9);
        }

        public bool TryGetCount(Int32 productCode, out Int32 count)
        {
            return m_codeToCount.TryGetValue(productCode, out count);
        }

        public bool TryGetName(Int32 productCode, out String name)
        {
            return m_codeToName.TryGetValue(productCode, out name);
        }
    }

    public class ATLicenseUserConfigRequestData
    {
        public List<Int32> ProductCodes { get; private set; }

        public ATGuid BranchId { get; set; }

        public ATGuid UserId { get; private set; }

        public String UserTimeStamp { get; private set; }

        public ATLicenseUserConfigRequestData(List<Int32> productCodes, ATGuid branchId, ATGuid userId, String userTimeStamp)
        {
            // The list is stored as passed, not copied, so AddProduct also changes the caller's
            // list; CreateDeepCopy gives an independent one.
            ProductCodes = productCodes;
            BranchId = branchId;
            UserId = userId;
            UserTimeStamp = userTimeStamp;
        }

        public void AddProduct(int productCode)
        {
            // Keeps the codes unique: adding 7 to [3, 7] leaves [3, 7].
            if (!ProductCodes.Contains(productCode))
            {
                ProductCodes.Add(productCode);
            }
        }

        public ATLicenseUserConfigRequestData CreateDeepCopy()
        {
            return new ATLicenseUserConfigRequestData(ProductCodes.ToList(), BranchId, UserId, UserTimeStamp);
        }
    }

    public class ATProductLicenseInfoEqualityComparer : IEqualityComparer<ATProductLicenseInfo>
    {
        //adds the ValidUntil field when comparing two ProductLicenseInfos.
        private readonly bool _useValidUntilForComparsion;

        public ATProductLicenseInfoEqualityComparer(bool useValidUntilForComparsion)
        {
            _useValidUntilForComparsion = useValidUntilForComparsion;
        }

        public bool Equals(ATProductLicenseInfo x, ATProductLicenseInfo y)
        {
            // Either argument null gives false, so two nulls are not equal either.
            if(x == null || y == null)
            {
                return false;
            }
            bool defaultComparsion = x.Code == y.Code && x.Version == y.Version && x.Edition == y.Edition;
            if(_useValidUntilForComparsion)
            {
                // With ValidUntil compared, both dates must be set and equal or both unset; one
                // set and one unset never matches, even with equal code, version and edition.
                if(x.ValidUntil.HasValue && y.ValidUntil.HasValue)
                {
                    return defaultComparsion ? x.ValidUntil.Value == y.ValidUntil.Value : false;
                }
                if(!x.ValidUntil.HasValue && !y.ValidUntil.HasValue)
                {
                    return defaultComparsion;
                }
                return false;
            }
            return defaultComparsion;
        }

        public int GetHashCode(ATProductLicenseInfo obj)
        {
            // Leaves ValidUntil out, so items equal in either mode share a hash; code 5, edition
            // 1, version 2 hash the text "512".
            return string.Format("{0}{1}{2}", obj.Code, obj.Edition , obj.Version).GetHashCode();
        }
    }

    public static class ATVersionDateContextResolver
    {
        public static DateTime GetFromServer()
        {
            return ATVersionDateResolver.GetCurrentBuildDate();
        }

        public static DateTime GetFromClient()
        {
            try
            {
                // Any exception while resolving the service or reading the date is swallowed and,
                // like a missing client control, yields DateTime.MinValue.
                Connection.IATConnectionClientControl clientControl = GetClientControl();
                if(clientControl != null)
                {
                    return clientControl.LicenseVersionDate;
                }
            }
            catch(Exception)
            {
            }
            return DateTime.MinValue;
        }

        private static CALBEREL.Atlas.Connection.IATConnectionClientControl GetClientControl()
        {
            Connection.ATContractWrapper<Connection.IConnectedClientsService> connectedClientsWrapper = ATObjectFactory.Instance.Resolve<Connection.IConnectedClientsService>(true);
            return connectedClientsWrapper.Interface.GetCurrentClientControl();
        }
    }

    #endregion
}
