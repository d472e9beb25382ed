/*
 * Read-only record of a full product license: all values come from the constructor and are exposed
 * through getters. GetLicenseType returns License and IsDemo is always false. Unlike the demo
 * record, it carries a serial number and a supply channel and has no expiration date, so
 * ATSingleLicenseClient does not cap its lease time.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace CALBEREL.Atlas.License
{
	[Serializable]
	public class ATProductLicense : IATLicense
	{
		private string m_description;
		private ATLicenseProductInfo m_productInfo;
		/// <summary>
		/// The default true and the empty Hashtable below are both overwritten by the constructor.
		/// </summary>
		private bool m_licenseForUser = true;
		private Hashtable m_productSpecificInformations = new Hashtable();
		private int m_supplyChannel;
		private string m_serialNumber;
		private int m_licenseCount;
		private int m_leaseTime;

		private ATGuid m_guid;


		/// <summary>
		/// Stores arguments as given. The Hashtable is shared rather than copied, so changes made
		/// through ProductSpecificInformations are seen by every holder.
		/// </summary>
		public ATProductLicense(ATGuid a_guid, string a_serialNumber, string a_description, ATLicenseProductInfo a_productInfo, int a_leaseTime, int a_licenseCount, bool a_licenseForUser, Hashtable a_productSpecificInformations, int a_supplyChannel)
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
		}

		/// <summary>
		/// Leases for this type are not checked against an expiration date.
		/// </summary>
		public LicenseType GetLicenseType()
		{
			return LicenseType.License;
		}

		public ATGuid Guid
		{
			get { return m_guid; }
		}
		public int LeaseTime
		{
			get { return m_leaseTime; }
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

		/// <summary>
		/// Codition, Edition and Version
		/// </summary>
		public ATLicenseProductInfo ProductInfo
		{
			get { return m_productInfo; }
		}
		public bool IsDemo
		{
			get { return false; }
		}
	}
}
