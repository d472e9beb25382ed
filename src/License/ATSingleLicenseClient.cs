using System;
using System.Collections;
using System.DirectoryServices;
using System.ServiceModel;

using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.License
{
	/// <summary>
	/// A single client for a license.
	/// </summary>
	[Serializable]
	public class ATSingleLicenseClient : IATLicenseClient, IATLicenseStateClient
	{
		/// <summary>
		/// Holds one leased seat. It renews itself on the poll cycle, or on every call from its
		/// parent when in a collection.
		/// </summary>
		private readonly IATLog _log = ATLogFactory.GetOrCreateSharedLog(
			"Atlas", "Atlas.LogCategory.License", "Atlas.LogCategory.License");

		/// <summary>
		/// Taken only when a renewal copies a replacement client's fields into this one.
		/// </summary>
		public object SyncRoot = new Object();

		/// <summary>
		/// State of the single license client
		/// </summary>
		public enum enumLicenseState
		{
			/// <summary>
			/// No more license
			/// </summary>
			NO_MORE_LICENSE,
			/// <summary>
			/// A valid license
			/// </summary>
			VALID_LICENSE
		}


		private ATSingleLicenseClient.enumLicenseState m_state;
		private IATLicense m_license;
		private ArrayList m_productUpdateLicenses;

		private readonly ATGuid m_licenseOwnerGuid;
		private readonly ATLicenseBinaryDatas m_binaryData;

		/// <summary>
		/// The current client's guid
		/// </summary>
		private ATGuid m_guid;
		/// <summary>
		/// Valid until this date and time
		/// </summary>
		private DateTime m_validUntil;
		/// <summary>
		/// number of the license
		/// </summary>
		private int m_singleLicenseLfNr;
		/// <summary>
		/// custom specific license informations
		/// </summary>
		private Hashtable m_resultantProductSpecificInformations;
		/// <summary>
		/// validity in seconds
		/// </summary>
		private int m_resultantLeaseTime;
		/// <summary>
		/// license is demo
		/// </summary>
		private bool m_demo;

		private int m_desiredProductCode;
		private int m_desiredProductEdition;
		private int m_desiredProductVersion;
		private bool m_desiredDemo;

		private ATLicenseProductInfo m_resultantProductInfo;

		public event ATDelegateOnChangeSingleLicense OnChange;

		/// <summary>
		/// True, if registered as IATLicenseService by ATLicensePollCycleService
		/// </summary>
		private bool m_timerRegistered;

		/// <summary>
		/// Constructor for a valid license
		/// </summary>
		/// <param name="a_guid">Guid of the license</param>
		/// <param name="a_singleLicenseLfNr">Number of the license (1st license, 2nd license etc., Licensedaemon counts the licenses)</param>
		/// <param name="a_resultantProductInfo">Codition, Edition and Version</param>
		/// <param name="a_resultantLeaseTime">Time it's valide without recheck</param>
		/// <param name="a_resultantProductSpecificInformations">Containes the product specific information</param>
		/// <param name="a_license">IATLicense license infomation (maybe null)</param>
		/// <param name="a_productUpdateLicenses">Containes the updates, maybe null</param> 
		/// <param name="a_licenseOwnerGuid">Guid of the license owner</param>
		/// <param name="a_binaryData">License Binarys</param>
		public ATSingleLicenseClient(ATGuid a_guid,
			ATGuid a_licenseOwnerGuid, int a_singleLicenseLfNr,
			ATLicenseProductInfo a_resultantProductInfo, int a_resultantLeaseTime, 
			Hashtable a_resultantProductSpecificInformations,
			IATLicense a_license, 
			ArrayList a_productUpdateLicenses,
			ATLicenseBinaryDatas a_binaryData)
		{
			m_guid = a_guid;
			m_singleLicenseLfNr = a_singleLicenseLfNr;
			this.m_license = a_license;
			m_resultantProductSpecificInformations = a_resultantProductSpecificInformations;
			m_resultantProductInfo = a_resultantProductInfo;
			m_productUpdateLicenses = a_productUpdateLicenses;
			this.m_licenseOwnerGuid = a_licenseOwnerGuid;
			m_resultantLeaseTime = a_resultantLeaseTime;
			m_binaryData = a_binaryData; 
			m_demo = false;
			// The lease is counted in seconds from construction. For example, 600 gives a value
			// ten minutes from now.
			m_validUntil = DateTime.Now.Add(new TimeSpan(0, 0, m_resultantLeaseTime));


            if (this.m_license != null && m_license.GetLicenseType() == LicenseType.Demo)
            {
                // A demo lease never extends past the demo's expiration date.
                m_validUntil = this.CheckExpirationDateOverflow(m_validUntil);
            }
            m_state = ATSingleLicenseClient.enumLicenseState.VALID_LICENSE;
        }


      

        /// <summary>
        /// Checks the validUntil value and the demo license's expiration date.
        /// ValidUntil should never be greater than the demo license's expiration date.
        /// </summary>
        /// <param name="a_validUntil">Valid until</param>
        private DateTime CheckExpirationDateOverflow(DateTime a_validUntil)
		{
			try
			{
				// Only demo licenses are capped. Any other type, or no license at all, returns the
				// input unchanged.
				if (this.m_license != null && m_license.GetLicenseType() == LicenseType.Demo)
				{
					ATProductDemoLicense lic = (ATProductDemoLicense)this.m_license;
					string expDate = lic.ExpirationDate;
					string[] formats = { "MM/dd/yyyy" };
					// A date with no time parses to midnight at the start of that day. An
					// unparsable value is caught below and leaves the input unchanged.
					DateTime expDateDateTime = DateTime.ParseExact(expDate, formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces);

					if (a_validUntil > expDateDateTime)
					{
						a_validUntil = expDateDateTime;
					}
				}
			}
			catch
			{
			}

			return a_validUntil;
		}

		/// <summary>
		/// Returns the License Binarys
		/// </summary>
		public ATLicenseBinaryDatas BinaryData
		{
			get { return m_binaryData; }
		}

		/// <summary>
		/// Gets the valid until time
		/// </summary>
		public DateTime ValidUntil
		{
			get { return m_validUntil; }
		}

		/// <summary>
		/// Constructor for a invalid license
		/// </summary>
		/// <param name="a_resultantProductInfo">Codition, Edition and Version</param>
		/// <param name="a_demo">Demo installation; true=Demo, false=Vollversion</param>
		/// <param name="a_licenseOwnerGuid">GUID the License-Owner</param>
		/// <param name="a_state">Statuscode</param>
		public ATSingleLicenseClient(ATLicenseProductInfo a_resultantProductInfo, bool a_demo, ATGuid a_licenseOwnerGuid, ATSingleLicenseClient.enumLicenseState a_state)
		{
			// An invalid client has an empty Guid, zero lease and MinValue validity, so its lease
			// is already past.
			m_guid = ATGuid.EmptyGuid();
			m_singleLicenseLfNr = 0;
			this.m_license = null;
			m_resultantProductSpecificInformations = new Hashtable();
			m_resultantProductInfo = a_resultantProductInfo;
			m_productUpdateLicenses = null;
			this.m_licenseOwnerGuid = a_licenseOwnerGuid;
			m_resultantLeaseTime = 0;
			this.m_demo = a_demo;
			m_validUntil = DateTime.MinValue;
			m_state = a_state;
		}

		/// <summary>
		/// These values are used only when a renewal has to request a new client.
		/// </summary>
		internal void SetDesiredProductLicense(int a_productCode, int a_edition, int a_version, bool a_demo)
		{
			m_desiredProductCode = a_productCode;
			m_desiredProductEdition = a_edition;
			m_desiredProductVersion = a_version;
			m_desiredDemo = a_demo;
		}


		/// <summary>
		/// Gets the product specific license informations
		/// Get the Produkt-Spezifische Lizenzangaben
		/// </summary>
		public Hashtable ResultantProductSpecificInformations
		{
			get { return m_resultantProductSpecificInformations; }
		}
		/// <summary>
		/// license count (number of the license count)
		/// </summary>
		public int SingleLicenseLfNr
		{
			get { return m_singleLicenseLfNr; }
		}


		/// <summary>
		/// Gets the product update informations (Codition, Edition and Version)
		/// Holt die Produkt-Update-Infos (Code, Ausgabe und Version)
		/// </summary>
		public ArrayList ProductUpdateLicenses
		{
			get { return m_productUpdateLicenses; }
		}


		/// <summary>
		/// Gets the license guid
		/// </summary>
		public ATGuid Guid
		{
			get { return m_guid; }
		}


        /// <summary>
        /// Gets the license state
        /// </summary>
        public ATSingleLicenseClient.enumLicenseState LicenseState
		{
			get { return m_state; }
		}


		/// <summary>
		/// Sets the license state
		/// </summary>
		/// <param name="a_state">Valid=true</param>
		protected void SetState(ATSingleLicenseClient.enumLicenseState a_state)
		{
			m_state = a_state;
		}

		private void LogStateChange(ATSingleLicenseClient.enumLicenseState a_oldState,
			ATSingleLicenseClient.enumLicenseState a_newState)
		{
			// Logs only real transitions. Moving to a valid state is traced; losing validity is
			// logged as a warning.
			if (a_oldState != a_newState)
			{
		
				var loggingArgs = new System.Collections.Generic.List<object>
				{
					a_oldState,
					a_newState,
					m_licenseOwnerGuid,
					m_resultantProductInfo.Code,
					m_resultantProductInfo.Version,
					m_resultantProductInfo.Edition,
					m_resultantProductInfo.Bundle
				};

				if (a_newState == enumLicenseState.VALID_LICENSE)
				{
					_log.TRACE("Change state from: '{0}' to: '{1}' - LicenseOwner: '{2}' - ProductCode: '{3}' - Version: '{4}' - Edition: '{5}' - Bundle: '{6}'",
						loggingArgs);
				}
				else
				{
					_log.WARNING("Change state from: '{0}' to: '{1}' - LicenseOwner: '{2}' - ProductCode: '{3}' - Version: '{4}' - Edition: '{5}' - Bundle: '{6}'",
						loggingArgs);
				}
			}

		}

		/// <summary>
		/// Gets the license state
		/// </summary>
		/// <returns>Valid=true</returns>
		protected ATSingleLicenseClient.enumLicenseState GetState()
		{
			return m_state;
		}

		/// <summary>
		/// Gets the resultant product info, which one is the license for.
		/// </summary>

		public ATLicenseProductInfo ResultantProductInfo
		{
			get
			{
				return m_resultantProductInfo;
			}
		}

		/// <summary>
		/// Gets the resultant lease time
		/// </summary>
		public int ResultantLeaseTime
		{
			get { return m_resultantLeaseTime; }
		}


		/// <summary>
		/// Gets the demo license informations
		/// </summary>
		public bool IsDemo
		{
			get
			{
				// A present license decides the demo flag; m_demo applies only without one.
				if (m_license != null)
				{
					return m_license.IsDemo;
				}
				else
				{
					// internal demo request; for example AT_DEMO is installed
					return m_demo;
				}
			}
		}


		/// <summary>
		/// Gets the i a t license.
		/// </summary>
		public IATLicense License
		{
			get
			{
				return m_license;
			}
		}

		private TimeSpan m_PollCycleInterval = TimeSpan.Zero;

		/// <summary>
		/// Sets the license poll cycle service interval  Called by ATLicensePollCycleService
		/// </summary>
		public TimeSpan PollCycleInterval
		{
			get
			{ return m_PollCycleInterval; }
			set
			{
				m_PollCycleInterval = value;
				RegisterByPollCycleService();
			}
		}

		private bool m_usePollCycleService = true;
		/// <summary>
		/// True, if license should be renewed on poll cycle
		/// </summary>
		public bool UsePollCycleService
		{
			get
			{ return m_usePollCycleService; }
			set
			{
				m_usePollCycleService = value;
				RegisterByPollCycleService();
			}
		}

		private string m_licenseOwner = "";

		/// <summary>
		/// A descriptional name for a license, eg. a product name or a component name
		/// Ein beschriftender Name für die Lizenz, z.B. ein Produktname oder ein Komponentenname
		/// </summary>
		public string LicenseOwner
		{
			get { return m_licenseOwner; }
			// Null is ignored, so the owner name never becomes null.
			set { if (value != null) m_licenseOwner = value; }
		}
		/// <summary>
		/// Guid of the license owning instance
		/// </summary>
		public ATGuid LicenseOwnerGuid
		{
			get { return m_licenseOwnerGuid; }
		}

		private DateTime m_nextPollCycle = DateTime.MinValue;

		/// <summary>
		/// True, if the <see cref="ATSingleLicenseClient"/> will be shared by several <see cref="ATMultibleLicenseClient"/>.
		/// In this case renewals will be managed by <see cref="ATMultibleLicenseClient"/> 
		/// </summary>
		private bool m_isInCollection;

		/// <summary>
		/// Registers the instance for poll cycles
		/// </summary>
		internal virtual void RegisterByPollCycleService()
		{
			// Clients in a collection never register themselves, because the parent drives their
			// poll.
			if (!m_isInCollection)
			{
				if (m_usePollCycleService)
				{
					if (!m_timerRegistered)
					{
						m_nextPollCycle = DateTime.Now.Add(m_PollCycleInterval);
						ATLicensePollCycleService.Register(this);
						m_timerRegistered = true;
					}
				}
				else
				{
					if (m_timerRegistered)
					{
						ATLicensePollCycleService.UnRegister(this);
					}
					m_timerRegistered = false;
					m_nextPollCycle = DateTime.MinValue;
				}
			}
		}

		/// <summary>
		/// Fires the on change event.
		/// </summary>
		protected void FireOnChange(ATLicenseServices.LicenseChangeFlags a_flags)
		{
			if (OnChange != null)
			{
				try
				{
					OnChange(this, a_flags, this.Guid);
				}
				catch
				{
				}
			}
		}
		internal void IsInCollection()
		{
			m_isInCollection = true;
		}
		public bool IsAlive()
		{
			return true;
		}

		/// <summary>
		/// This routine is manmaged by GlobalClock
		/// </summary>
		public void PollCycleTimerEvent()
		{
			try
			{
				// In a collection the time gate is skipped, since the parent already applies its
				// own.
				if (m_nextPollCycle < DateTime.Now || m_isInCollection)
				{
					double leasetime = Convert.ToDouble(m_resultantLeaseTime);
					// For example, a lease of 600 s gives 150 s, so renewal starts once 450 s of
					// the lease are used.
					leasetime *= 0.25;// renew licence when 3/4 of valid time is used
					DateTime LeisenceTimeLimitForRenewal = m_validUntil.Subtract(new TimeSpan(0, 0, Convert.ToInt32(leasetime)));

					// A client without a license retries only when an interval is set. A valid one
					// renews only inside the last quarter of its lease.
					if ((m_state == enumLicenseState.NO_MORE_LICENSE && PollCycleInterval.Ticks > 0)
					|| (m_state == enumLicenseState.VALID_LICENSE && DateTime.Now > LeisenceTimeLimitForRenewal))
					{

						ATSingleLicenseClient licenseClient = null;

						bool RenewalSucceeded = false;
						bool OnChangeDispatched = false;
						enumLicenseState OriginalState = this.m_state;

						if (m_state == enumLicenseState.VALID_LICENSE)
						{
							// Only a valid lease is renewed in place. Otherwise, or if renewal
							// fails, a new client is requested with the desired product values.
							RenewalSucceeded = ATLicenseServices.RenewLicense(this.Guid);
						}
						if (!RenewalSucceeded)
						{
							ATLicenseRequest licenseRequest = new ATLicenseRequest();

                            licenseRequest.Edition = this.m_desiredProductEdition;
							licenseRequest.ProductCode = this.m_desiredProductCode;
							licenseRequest.Version = this.m_desiredProductVersion;
							licenseRequest.UsedBy = this.LicenseOwnerGuid.ToString();

							licenseClient = ATLicenseServices.CreateSingleLicenseClient(licenseRequest);

							// A change is reported when the Guid changes, or when a valid lease
							// could not be renewed.
							OnChangeDispatched = ((this.Guid != licenseClient.Guid))
								|| (!RenewalSucceeded && OriginalState == enumLicenseState.VALID_LICENSE);

							// The replacement's fields are copied under SyncRoot so readers
							// holding the lock never see a half-copied state.
							lock (SyncRoot)
							{
								SetState(licenseClient.LicenseState);
                                m_resultantProductInfo = licenseClient.ResultantProductInfo;
								m_productUpdateLicenses = licenseClient.ProductUpdateLicenses;
								m_resultantProductSpecificInformations = licenseClient.ResultantProductSpecificInformations;
								m_resultantLeaseTime = licenseClient.ResultantLeaseTime;
								m_singleLicenseLfNr = licenseClient.SingleLicenseLfNr;
								m_license = licenseClient.License;
								m_guid = licenseClient.Guid;
							}
							// Only this client renews; the dropped replacement leaves the poll cycle.
							licenseClient.UsePollCycleService = false;
						}
						if (m_state == enumLicenseState.VALID_LICENSE)
						{
							// A fresh lease length applies only when the client ends up valid. An
							// invalid client keeps its old validity time.
							m_validUntil = DateTime.Now.Add(new TimeSpan(0, 0, m_resultantLeaseTime));
							if (m_license != null && m_license.GetLicenseType() == LicenseType.Demo)
							{
								m_validUntil = CheckExpirationDateOverflow(m_validUntil);
							}
						}

						if (this.m_state == enumLicenseState.NO_MORE_LICENSE && OriginalState == enumLicenseState.VALID_LICENSE)
						{
							// REMOVED and NEW take the place of CHANGED, so at most one event
							// fires per renewal.
							FireOnChange(ATLicenseServices.LicenseChangeFlags.REMOVED);
							OnChangeDispatched = false;
						}
						if (m_state == enumLicenseState.VALID_LICENSE && OriginalState == enumLicenseState.NO_MORE_LICENSE)
						{
							FireOnChange(ATLicenseServices.LicenseChangeFlags.NEW);
							OnChangeDispatched = false;
						}

						if (OnChangeDispatched)
						{
							FireOnChange(ATLicenseServices.LicenseChangeFlags.CHANGED);
						}
					}

					// The next time is set even when no renewal was due.
					m_nextPollCycle = DateTime.Now.Add(m_PollCycleInterval);
				}
			}
			catch (Exception exc)
			{
				ATLogManager.WriteLog(new ATLogEntryData(ATLogLevel.ERROR, "Atlas.LogCategory.License",
					exc.ToString(),
					"CALBEREL.Atlas.License.ATSingleLicenseClient.PollCycleTimerEvent")
				);
			}
		}
    }
}
