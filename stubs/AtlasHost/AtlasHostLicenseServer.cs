// Stand-in of the Atlas server's licence server (object LicenseServer2): it refuses every request.
// No lease is granted, a renewal fails, nothing counts as installed or held, and no licence package
// is accepted. It keeps a list of the requests it was asked. Members that no job calls throw
// NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using CALBEREL.Atlas.License;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Licence server that refuses every request.
	/// </summary>
	public class AtlasHostLicenseServer : IATLicenseServer2, IATLicenseConfiguration2, IATLicenseUserConfigurationService, IATLicenseContingentConfiguration
	{
		private readonly List<string> m_requests = new List<string>();

		/// <summary>
		/// The requests asked so far, in order, each as its member name and arguments.
		/// </summary>
		public List<string> Requests
		{
			get { lock (m_requests) return new List<string>(m_requests); }
		}

		private void Record(string a_request)
		{
			lock (m_requests) m_requests.Add(a_request);
		}

		private static ATLicenseException Refusal(string a_key, params object[] a_args)
		{
			return new ATLicenseException(new ATResourceString("AtlasSrv", a_key, a_args));
		}

		#region IATLicenseServer2

		public bool IsAlive()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// No lease was granted, so none is renewed.
		/// </summary>
		public bool RenewLicense(ATGuid a_singleLicenseId)
		{
			Record("RenewLicense " + a_singleLicenseId);
			return false;
		}

		public void ResetAllLicenseLeaseTimeForClient(ATGuid a_clientId)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// No lease was granted, so there is no lease time to reset.
		/// </summary>
		public void ResetLicenseLeaseTime(ATGuid a_singleLicenseId)
		{
			Record("ResetLicenseLeaseTime " + a_singleLicenseId);
		}

		/// <summary>
		/// No lease was granted, so none has expired.
		/// </summary>
		public void ReleaseAllExpiredLeasedLicenses()
		{
			Record("ReleaseAllExpiredLeasedLicenses");
		}

		public bool IsLicenseInstalled(int a_productCode)
		{
			Record("IsLicenseInstalled " + a_productCode);
			return false;
		}

		/// <summary>
		/// A client without a licence for the requested product and owner.
		/// </summary>
		public ATSingleLicenseClient CreateSingleLicenseClient(ATLicenseRequest a_request)
		{
			Record("CreateSingleLicenseClient " + a_request);
			Guid.TryParse(a_request.UsedBy, out Guid l_owner);
			return new ATSingleLicenseClient(new ATLicenseProductInfo(a_request.ProductCode, a_request.Edition, a_request.Version), false,
				l_owner, ATSingleLicenseClient.enumLicenseState.NO_MORE_LICENSE);
		}

		/// <summary>
		/// A client with no licences for the request.
		/// </summary>
		public ATMultibleLicenseClient CreateMultipleLicenseClient(ATLicenseRequestMultipleLicenses a_request)
		{
			Record("CreateMultipleLicenseClient " + a_request);
			return new ATMultibleLicenseClient(ATMultibleLicenseClient.enumLicenseState.NO_MORE_LICENSE, a_request);
		}

		public ATLicenseFeatureClient CreateFeatureClient(ATLicenseFeatureRequest a_request)
		{
			Record("CreateFeatureClient " + a_request);
			throw Refusal("ids_License_DoNotExist");
		}

		public IEnumerable<ATProductCode> GetRequiredProductsForFeature(ATFeature a_feature)
		{
			throw new NotSupportedException();
		}

		public Dictionary<ATFeature, List<ATProductCode>> GetRequiredProductsForFeatures(IEnumerable<ATFeature> a_features)
		{
			throw new NotSupportedException();
		}

		public void Close()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region IATLicenseConfiguration2

		public ArrayList GetProductLicensesInfoList()
		{
			Record("GetProductLicensesInfoList");
			return new ArrayList();
		}

		public ArrayList GetLeasedUserLicenses(ATGuid a_productId, string a_licenseOwner)
		{
			Record("GetLeasedUserLicenses " + a_productId + " " + a_licenseOwner);
			return new ArrayList();
		}

		public ArrayList GetLeasedTapiLineLicenses(ATGuid a_productId, string a_licenseOwner)
		{
			Record("GetLeasedTapiLineLicenses " + a_productId + " " + a_licenseOwner);
			return new ArrayList();
		}

		public ArrayList GetUserLicenseProductInfos()
		{
			Record("GetUserLicenseProductInfos");
			return new ArrayList();
		}

		public ArrayList GetTapiLineLicenseProductInfos()
		{
			Record("GetTapiLineLicenseProductInfos");
			return new ArrayList();
		}

		public string CheckLicensePackage(byte[] a_fileBytes, string a_filename)
		{
			Record("CheckLicensePackage " + a_filename);
			throw Refusal("ids_LicenseFileInvalid", a_filename);
		}

		/// <summary>
		/// No package is installed, so none is removed.
		/// </summary>
		public void RemoveLicensePackage()
		{
			Record("RemoveLicensePackage");
		}

		public void AddLicensePackage(string a_fileName, string a_licenseFileContent)
		{
			Record("AddLicensePackage " + a_fileName);
			throw Refusal("ids_LicenseFileInvalid", a_fileName);
		}

		public ATLicensePackage GetInstalledLicensePackage()
		{
			throw new NotSupportedException();
		}

		public ATLicensePackageCbyX GetInstalledLicensePackageCbyX()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// No licence file is installed, so none is named.
		/// </summary>
		public string GetCurrentLicenseFilePath()
		{
			Record("GetCurrentLicenseFilePath");
			return null;
		}

		/// <summary>
		/// No product is installed, so there is no product information.
		/// </summary>
		public ATProductLicenseInfo GetProductInfo(int a_productCode, int a_edition, int a_version)
		{
			Record("GetProductInfo " + a_productCode + "/" + a_edition + "/" + a_version);
			return null;
		}

		public string GetHardwareId()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The validity table without rows, as no licence is installed.
		/// </summary>
		public DataSet GetLicensesValidInformation()
		{
			Record("GetLicensesValidInformation");
			DataSet l_dataSet = new DataSet();
			DataTable l_table = l_dataSet.Tables.Add(ATLicenseDefines.GetLicensesValidInformationColumnNames.TableName);
			l_table.Columns.Add(ATLicenseDefines.GetLicensesValidInformationColumnNames.Validity, typeof(bool));
			l_table.Columns.Add(ATLicenseDefines.GetLicensesValidInformationColumnNames.ValidDate, typeof(DateTime));
			l_table.Columns.Add(ATLicenseDefines.GetLicensesValidInformationColumnNames.Description, typeof(string));
			l_table.Columns.Add(ATLicenseDefines.GetLicensesValidInformationColumnNames.LicenseProducts, typeof(string));
			return l_dataSet;
		}

		public ATSoftwareAssuranceInfo GetSoftwareAssuranceDate()
		{
			throw new NotSupportedException();
		}

		public ATLicensePackageInfo GetLicensePackageInformations()
		{
			throw new NotSupportedException();
		}

		public LicensePackageKind GetLicensePackageKind()
		{
			throw new NotSupportedException();
		}

		public Dictionary<int, int> GetValidProductCodeToCount()
		{
			throw new NotSupportedException();
		}

		public List<ATGuid> GetConfigGroupIdsWithLicenseErrors()
		{
			throw new NotSupportedException();
		}

		public List<ATProductLicenseInfo> GetAllProductLicenseInfos()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region IATLicenseUserConfigurationService

		/// <summary>
		/// Every allocation is refused; nothing was allocated, so nothing is released.
		/// </summary>
		public void ProcessLicenseRequests(List<ATLicenseUserConfigRequestData> a_allocateRequests, List<ATLicenseUserConfigRequestData> a_releaseRequests)
		{
			Record("ProcessLicenseRequests " + a_allocateRequests.Count + " " + a_releaseRequests.Count);
		}

		public void ReleaseAllLicenses(ATGuid a_branchId, ATGuid a_userId, string a_licenceTimestamp)
		{
			throw new NotSupportedException();
		}

		public List<int> GetProductCodes(ATGuid a_branchId, ATGuid a_userId)
		{
			throw new NotSupportedException();
		}

		public Dictionary<int, ATLicenseContingentInfoProductState> GetLicenseProblemsFromUser(ATGuid a_branchId, ATGuid a_userId)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The user has no licensed feature.
		/// </summary>
		public List<ATFeature> GetFeatures(ATGuid a_branchId, ATGuid a_userId)
		{
			Record("GetFeatures " + a_branchId + " " + a_userId);
			return new List<ATFeature>();
		}

		public ATProductCode GetProductCode(ATFeature a_feature)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region IATLicenseContingentConfiguration

		public void Reset()
		{
			throw new NotSupportedException();
		}

		public void Enable(IATLicenseContingent a_contingentConfig)
		{
			throw new NotSupportedException();
		}

		public IATLicenseContingent GetCurrent()
		{
			throw new NotSupportedException();
		}

		public bool IsEnabled
		{
			get { throw new NotSupportedException(); }
		}

		public void Disable()
		{
			throw new NotSupportedException();
		}

		public void Add(ATGuid a_branchId, Dictionary<int, int> a_contingent, string a_branchTimestamp)
		{
			throw new NotSupportedException();
		}

		public void Update(ATGuid a_branchId, Dictionary<int, int> a_contingent, string a_licenceTimestamp)
		{
			throw new NotSupportedException();
		}

		public void Remove(ATGuid a_branchId)
		{
			throw new NotSupportedException();
		}

		public IATLicenseContingentInfo GetContingentInfo()
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
