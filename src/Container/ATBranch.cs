using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// contains branch specific data.
    /// </summary>
    [Serializable]
    public class ATBranch : ATContainerSerialBase
    {
        #region Properties

        /// <summary>
        /// The name and licence values are plain settable fields. The descriptive constructor sets
        /// strings to empty and counts to zero, and the initialisation constructor copies them
        /// unchanged, so no range or consistency check between configured and assigned counts
        /// happens in this class.
        /// </summary>
        public string Name { get; set; }
        public string LicenseTimestamp { get; set; }
        public int LicenseCountFax { get; set; }
        public int LicenseCountFaxAssigned { get; set; }
        public int LicenseCountVoicemail { get; set; }
        public int LicenseCountVoicemailAssigned { get; set; }
        public int LicenseCountFoundation { get; set; }
        public int LicenseCountFoundationAssigned { get; set; }
        public int LicenseCountFeature { get; set; }
        public int LicenseCountFeatureAssigned { get; set; }
        /// <summary>
        /// Functions is always a new empty list after either constructor and is never taken from
        /// the initialisation interface. Callers fill it afterwards.
        /// </summary>
        public List<string> Functions { get; set; }
        public int UserCount { get; set; }

        /// <summary>
        /// These security and container references stay at their default value in the descriptive
        /// constructor and are only filled by the initialisation interface constructor.
        /// </summary>
        public ATGuid GuidSecGroupUsers { get; set; }
        public ATGuid GuidTemplateContainer { get; set; }
        public ATGuid GuidWorkstation { get; set; }
        public ATGuid GuidSecGroupAdmins { get; set; }

        /// <summary>
        /// default configuration group for users during creation within this branch
        /// configuration group is in same branch, this reference is just a performance ease
        /// </summary>
        public ATGuid GuidConfigGroupDefault { get; set; }

        /// <summary>
        /// Resolves the directory DN of the given config object and reduces it to the guid of the
        /// branch it sits under. Every failure, including an exception thrown by the lookup, yields
        /// ATGuid.EmptyGuid(), so callers must test for an empty guid rather than catch.
        /// </summary>
        public static ATGuid GetBranchGuidFromConfigObject(ATGuid a_cfgObjGuid)
        {
            try
            {
                string strCfgObjDN = ATDirectoryServices.GetDN(a_cfgObjGuid);

                // An object without a DN cannot be placed below any branch.
                if (String.IsNullOrEmpty(strCfgObjDN))
                {
                    return ATGuid.EmptyGuid();
                }

                return GetBranchGuidFromDN(strCfgObjDN);
            }
            catch (Exception)
            {
            }
            return ATGuid.EmptyGuid();
        } // GetBranchGuidFromConfigObject

        /// <summary>
        /// find branch guid from given DN
        /// </summary>
        /// <param name="a_dn"></param>
        /// <returns></returns>
        public static ATGuid GetBranchGuidFromDN(string a_dn)
        {
            // The DN must start with the organisation part followed by "ou=Branch <guid>". Any
            // deeper parts are ignored, so an object at any depth below a branch maps to that same
            // branch.
            try
            {
                if (String.IsNullOrEmpty(a_dn))
                {
                    return ATGuid.EmptyGuid();
                }

                // at least must contain "o=Organisation" and "ou=Branch"
                string[] arrDN = ATDirectoryServices.ExplodeDN(a_dn);
                // Fewer than two parts cannot name both the organisation and a branch.
                if (arrDN == null || arrDN.Length < 2)
                {
                    return ATGuid.EmptyGuid();
                }

                // first dn part must be organisation
                if (0 != String.Compare(arrDN[0], ATDirectoryServices.OrganisationDN, /* ignoreCase = */true, CultureInfo.InvariantCulture))
                {
                    return ATGuid.EmptyGuid();
                }

                // second dn part must begin with "ou=Branch "
                if (!arrDN[1].StartsWith("ou=Branch ", /* ignoreCase = */true, CultureInfo.InvariantCulture))
                {
                    return ATGuid.EmptyGuid();
                }

                // Substring(10) skips exactly the ten characters of the "ou=Branch " prefix
                // checked above, so "ou=Branch abc" leaves "abc". Changing the prefix text
                // requires changing this offset too.
                ATGuid guid = default(ATGuid);
                // A remainder that does not parse as a guid gives an empty guid instead of an
                // exception.
                if (!ATGuid.TryParse(arrDN[1].Substring(10), out guid))
                {
                    return ATGuid.EmptyGuid();
                }

                return guid;
            }
            catch (Exception ex)
            {
                // Errors are only traced, and the full DN is written into the trace message. The
                // method then falls through to the empty guid.
                Trace.Write("GetBranchGuidFromDN: Error during process:" + a_dn + ", ErrorMsg:" + ex.Message);
            }

            return ATGuid.EmptyGuid();
        } // GetBranchGuidFromDN

        #endregion Properties

        #region Construction

        /// <summary>
        /// Create a new instance of a branch object. Branch is not stored in directory!
        /// </summary>
        /// <param name="a_iif">initialisation interface</param>
        /// <returns>the new branch object</returns>
        public static ATBranch CreateInstance(IContainerBranchSerialInit a_iif)
        {
            // The object exists only in memory. Nothing is written to the directory.
            ATBranch obj = new ATBranch(a_iif);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a branch object. Branch is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">object guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new branch object</returns>
        public static ATBranch CreateInstance(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
        {
            ATBranch obj = new ATBranch(a_parentGuid, a_objectGuid, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// Create a new instance of a branch object. Branch is not stored in directory!
        /// </summary>
        /// <param name="a_parentGuid">parent object guid</param>
        /// <param name="a_objectGuid">object guid</param>
        /// <param name="a_modifyTimeStamp">modify time stamp</param>
        /// <returns>the new branch object</returns>
        public static ATBranch CreateInstance(string a_parentGuid, string a_objectGuid, DateTime a_modifyTimeStamp)
        {
            // Both strings are parsed before the branch is constructed, so an object is only built
            // after both parse calls have returned.
            ATGuid guidParent = ATGuid.Parse(a_parentGuid);
            ATGuid guidObject = ATGuid.Parse(a_objectGuid);

            ATBranch obj = new ATBranch(guidParent, guidObject, a_modifyTimeStamp);
            return obj;
        } // CreateInstance

        /// <summary>
        /// container description constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_parentGuid">parent GUID, use ATGuid.EmptyGuid() if container has no parent</param>
        /// <param name="a_objectGuid">object's GUID</param>
        /// <param name="a_modifyTimeStamp">the last modification time</param>
        protected ATBranch(ATGuid a_parentGuid, ATGuid a_objectGuid, DateTime a_modifyTimeStamp)
            : base(a_parentGuid, a_objectGuid, "ATContainerServices.Branch", a_modifyTimeStamp)
        {
            // This constructor leaves every guid reference at its default. Only lists, counters
            // and strings get explicit start values.
            this.Functions               = new List<string>();
            this.UserCount               = 0;

            this.Name                    = String.Empty;
            this.LicenseTimestamp        = String.Empty;
            this.LicenseCountFax         = 0;
            this.LicenseCountVoicemail   = 0;
            this.LicenseCountFoundation  = 0;
            this.LicenseCountFeature     = 0;

            this.LicenseCountFaxAssigned        = 0;
            this.LicenseCountVoicemailAssigned  = 0;
            this.LicenseCountFoundationAssigned = 0;
            this.LicenseCountFeatureAssigned    = 0;

        } // ATBranch

        /// <summary>
        /// organization constructor, used by CreateInstance only.<BR></BR>
        /// constructor does not check if description is valid.
        /// </summary>
        /// <param name="a_iif">object initialisation interface</param>
        protected ATBranch(IContainerBranchSerialInit a_iif)
            : base(a_iif)
        {
            this.Functions = new List<string>();
            this.UserCount = 0;

            // The references and licence values are copied field by field from the interface. A
            // new property must be added here as well, or it will silently keep its default.
            this.GuidSecGroupAdmins = a_iif.GuidSecGroupAdmins;
            this.GuidSecGroupUsers = a_iif.GuidSecGroupUsers;
            this.GuidConfigGroupDefault = a_iif.GuidConfigGroupDefault;
            this.GuidTemplateContainer = a_iif.GuidTemplateContainer;
            this.GuidWorkstation = a_iif.GuidWorkstation;

            this.Name = a_iif.Name;
            this.LicenseTimestamp = a_iif.LicenseTimestamp;
            this.LicenseCountFax = a_iif.LicenseCountFax;
            this.LicenseCountVoicemail = a_iif.LicenseCountVoicemail;
            this.LicenseCountFoundation = a_iif.LicenseCountFoundation;
            this.LicenseCountFeature = a_iif.LicenseCountFeature;
            this.LicenseCountFaxAssigned = a_iif.LicenseCountFaxAssigned;
            this.LicenseCountVoicemailAssigned = a_iif.LicenseCountVoicemailAssigned;
            this.LicenseCountFoundationAssigned = a_iif.LicenseCountFoundationAssigned;
            this.LicenseCountFeatureAssigned = a_iif.LicenseCountFeatureAssigned;
        } // ATBranch

        #endregion Construction

        #region Methods

        /// <summary>
        /// read license contingent for given product code from current object type
        /// </summary>
        /// <param name="aProductCode">product code, used in Atlas UsageStatistics</param>
        /// <returns>contingent for given product code (maybe zero, but never negative)</returns>
        public int GetLicenseContingentConfigured(int aProductCode)
        {
            // The product codes accepted here must stay identical to those in
            // GetLicenseContingentAssigned. An unknown code returns 0, so a mistyped code reads as
            // "no licences" rather than failing.
            switch (aProductCode)
            { // switch ( aProductCode )
                case 26:
                    {
                        return LicenseCountFax;
                    }
                case 27:
                    {
                        return LicenseCountVoicemail;
                    }
                case 0:
                    {
                        return LicenseCountFoundation;
                    }
                case 196608:
                    {
                        return LicenseCountFeature;
                    }
                default:
                    {
                        return 0;
                    }
            } // switch ( aProductCode )
        } // GetLicenseContingentConfigured

        /// <summary>
        /// get number of licenses currently assigned to teamcontainers below this branch
        /// </summary>
        /// <param name="aProductCode">product code for which assigned licenses shall be returned</param>
        /// <returns>number of licenses assigned</returns>
        public int GetLicenseContingentAssigned(int aProductCode)
        {
            // Same code set as GetLicenseContingentConfigured. An unknown code returns 0 assigned
            // licences.
            switch (aProductCode)
            { // switch ( aProductCode )
                case 26:
                    {
                        return LicenseCountFaxAssigned;
                    }
                case 27:
                    {
                        return LicenseCountVoicemailAssigned;
                    }
                case 0:
                    {
                        return LicenseCountFoundationAssigned;
                    }
                case 196608:
                    {
                        return LicenseCountFeatureAssigned;
                    }
                default:
                    {
                        return 0;
                    }
            } // switch ( aProductCode )
        } // GetLicenseContingentAssigned

        #endregion Methods
        
    } // class ATBranch
}
