/*
 * Read-only record of a demo license: every value comes from the constructor and is exposed
 * through getters, GetLicenseType returns Demo and IsDemo is always true. The expiration date
 * stays a string; ATSingleLicenseClient parses it as MM/dd/yyyy with the invariant culture to cap
 * a demo seat's ValidUntil, and ignores it when parsing fails.
 */
using System;
using System.ComponentModel;
using System.Collections;

using CALBEREL.Atlas;

namespace CALBEREL.Atlas.License
{
	[Serializable]
	public class ATProductDemoLicense : IATLicense
	{
		private string m_description;
		private ATLicenseProductInfo m_productInfo;
		private bool m_licenseForUser = true;
		/// <summary>
		/// The initial Hashtable is replaced by the constructor argument, which may be null.
		/// </summary>
		private Hashtable m_productSpecificInformations = new Hashtable();
		/// <summary>
		/// Kept as text; its format matters only to the reader that parses it.
		/// </summary>
		private string m_expirationDate;
		private int m_leaseTime;
		private int m_licenseCount;

		private ATGuid m_guid;


		/// <summary>
		/// Arguments are stored as passed, with no validation or copying; the Hashtable reference
		/// is shared with the caller.
		/// </summary>
		public ATProductDemoLicense(ATGuid a_guid, string a_description, ATLicenseProductInfo a_productInfo, int a_leaseTime, int a_licenseCount, bool a_licenseForUser, Hashtable a_productSpecificInformations, string a_expirationDate)
		{
			m_guid = a_guid;
			m_description = a_description;
			m_productInfo = a_productInfo;
			m_leaseTime = a_leaseTime;
			m_licenseCount = a_licenseCount;
			m_licenseForUser = a_licenseForUser;
			m_productSpecificInformations = a_productSpecificInformations;
			m_expirationDate = a_expirationDate;

		}

		public ATGuid Guid
		{
			get { return m_guid; }
		}
		public LicenseType GetLicenseType()
		{
			return LicenseType.Demo;
		}
		public int LeaseTime
		{
			get { return m_leaseTime; }
		}
		public string ExpirationDate
		{
			get { return m_expirationDate; }
		}

		/// <summary>
		/// Product description
		/// </summary>
		public string Description
		{
			get { return m_description; }
		}

		/// <summary>
		/// How much licenses
		/// </summary>
		public int LicenseCount
		{
			get { return m_licenseCount; }
		}

		/// <summary>
		/// licensed for user or for client
		/// </summary>
		public bool LicenseForUser
		{
			get { return m_licenseForUser; }
		}

		/// <summary>
		/// Product specific license information
		/// </summary>
		public Hashtable ProductSpecificInformations
		{
			get { return m_productSpecificInformations; }
		}

		/// <summary>
		/// Codition, Edition and Version
		/// </summary>
		public ATLicenseProductInfo ProductInfo
		{
			get { return m_productInfo; }

		}
		public bool IsDemo
		{
			get { return true; }
		}
	}
}
