/*
 * Read-only record of an update license: values come from the constructor and are exposed through
 * getters. GetLicenseType returns Update and IsDemo is always false. Besides the product info it
 * covers, it holds a second product info in RequiredProductInfo, and it keeps an available-license
 * count next to the total license count.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace CALBEREL.Atlas.License
{
	[Serializable]
	public class ATProductUpdateLicense : IATLicense
	{
		private string m_description;
		private ATLicenseProductInfo m_productInfo;
		private ATLicenseProductInfo m_requiredProductInfo;
		/// <summary>
		/// It has no default, unlike the other license records, but the constructor always sets it.
		/// </summary>
		private bool m_licenseForUser;
		private Hashtable m_productSpecificInformations = new Hashtable();
		private int m_supplyChannel;
		private string m_serialNumber;
		private int m_licenseCount;
		private int m_leaseTime;
		private ATGuid m_guid;
		/// <summary>
		/// Reported as is through AvailableLicenense. Nothing here compares it with m_licenseCount.
		/// </summary>
		private int m_availableLicenense;


		/// <summary>
		/// a_licenseCount and a_availableLicenense are adjacent int parameters, so passing them in
		/// swapped order still compiles. Both product info arguments share a type for the same
		/// reason. The Hashtable is stored by reference.
		/// </summary>
		public ATProductUpdateLicense(ATGuid a_guid, string a_serialNumber, string a_description, ATLicenseProductInfo a_productInfo, ATLicenseProductInfo a_requiredProductInfo, int a_leaseTime, int a_licenseCount, int a_availableLicenense, bool a_licenseForUser, Hashtable a_productSpecificInformations, int a_supplyChannel)
		{
			m_guid = a_guid;
			m_description = a_description;
			m_productInfo = a_productInfo;
			m_leaseTime = a_leaseTime;
			m_licenseCount = a_licenseCount;
			m_licenseForUser = a_licenseForUser;
			m_productSpecificInformations = a_productSpecificInformations;
			m_serialNumber = a_serialNumber;
			m_supplyChannel = a_supplyChannel;
			m_availableLicenense = a_availableLicenense;
			m_requiredProductInfo = a_requiredProductInfo;
		}

		public ATGuid Guid
		{
			get { return m_guid; }
		}
		public int LeaseTime
		{
			get { return m_leaseTime; }
		}
		public LicenseType GetLicenseType()
		{
			return LicenseType.Update;
		}

		/// <summary>
		/// Available licenses
		/// </summary>
		public int AvailableLicenense
		{
			// Returned exactly as passed to the constructor.
			get { return m_availableLicenense; }
		}

		/// <summary>
		/// Product info
		/// </summary>
		public ATLicenseProductInfo ProductInfo
		{
			get { return m_productInfo; }
		}

		/// <summary>
		/// Required product info
		/// </summary>
		public ATLicenseProductInfo RequiredProductInfo
		{
			// Exposed only for callers to read. No code here compares it with ProductInfo.
			get { return m_requiredProductInfo; }
		}

		/// <summary>
		/// Product description
		/// </summary>
		public string Description
		{
			get { return m_description; }
		}


		/// <summary>
		/// Serial number of the license
		/// </summary>
		public string SerialNumber
		{
			get { return m_serialNumber; }
		}


		/// <summary>
		/// originating source of sale
		/// </summary>
		public int SupplyChannel
		{
			get { return m_supplyChannel; }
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
		public bool IsDemo
		{
			get { return false; }
		}
	}
}
