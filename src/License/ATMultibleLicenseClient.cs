/*
 * Keeps a set of single-license clients (seats) and runs them from the license poll cycle service.
 * UpdateLicenseCount resizes the set. Shrinking removes seats from the end and resets each one's
 * lease time. Growing creates new seats from the stored request and swaps in a new collection.
 * PollCycleTimerEvent runs once the poll interval has passed: it polls each seat, drops seats that
 * fail while not alive, then raises OnChange once per kind of change. Every member that reads or
 * changes the set locks on the collection object itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.License
{
	[Serializable]
	public class ATMultibleLicenseClient : IATLicenseClient
	{
		/// <summary>
		/// Serves both as the seat list and as the lock object. Growing the set replaces this
		/// reference with a new collection.
		/// </summary>
		private ATSingleLicenseClientCollection m_licenses = new ATSingleLicenseClientCollection();
		/// <summary>
		/// Zero until set. With zero, the next deadline equals the time of the last cycle, so every
		/// later tick runs a full cycle.
		/// </summary>
		private TimeSpan m_PollCycleInterval = TimeSpan.Zero;
		/// <summary>
		/// Defaults to true, but neither constructor registers. Registration happens only when the
		/// UsePollCycleService or PollCycleInterval setter calls RegisterByPollCycleService.
		/// </summary>
		private bool m_usePollCycleService = true;
		private bool m_timerRegistered;
		/// <summary>
		/// Deadline checked by PollCycleTimerEvent. It holds DateTime.MinValue before registration
		/// and after unregistering, so a tick in that state runs at once.
		/// </summary>
		private DateTime m_nextPollCycle;
		private ATMultibleLicenseClient.enumLicenseState m_state;
		public event ATDelegateOnChangeMultibleLicense OnChange;

		/// <summary>
		/// Template for new seats. SizeLimit records the last requested count, and UsedBy is
		/// overwritten for each seat while seats are created.
		/// </summary>
		private ATLicenseRequestMultipleLicenses m_request;

		public enum enumLicenseState
		{
			NO_MORE_LICENSE,
			VALID_LICENSES,
			NOT_ALLOWED

		}
		public ATMultibleLicenseClient.enumLicenseState LicenseState
		{
			get
			{
				return m_state;
			}
		}

		private void SetState(ATMultibleLicenseClient.enumLicenseState a_state)
		{
			m_state = a_state;
		}


		/// <summary>
		/// Current count of licenses
		/// </summary>
		public int LicenseCount
		{
			get
			{
				lock (m_licenses)
				{
					return m_licenses.Count;
				}
			}
		}

		public ATSingleLicenseClientCollection Licenses
		{
			get
			{ 
				lock (m_licenses)
				{
					return m_licenses; 
				}
			}
		}

		/// <summary>
		/// Gets the count of valid license (and corresponding clients)
		/// </summary>
		public int ValidLicensesCount
		{
			get
			{
				lock (m_licenses)
				{
					// Counts only the seats whose own state is VALID_LICENSE. Seats in
					// NO_MORE_LICENSE stay in the collection but are not counted.
					return m_licenses.GetCount(delegate(ATSingleLicenseClient client) { return client.LicenseState == ATSingleLicenseClient.enumLicenseState.VALID_LICENSE; });
				}
			}
		}

		/// <summary>
		/// Updates the size of the license count.
		/// Releases licenses, if new size is smaller.
		/// Registers (and acquired) new licenses if new size is greater.
		/// Decodes the new licenses and the data.
		/// Fires the OnChange event for the new licenses
		/// </summary>
		/// <param name="newCount"></param>
		public void UpdateLicenseCount(int newCount)
		{
			lock (m_licenses)
			{
				// Returns before the try block, so SizeLimit is not rewritten when the count is
				// unchanged.
				if (IsSizeNotChanged(newCount)) return;
				try
				{
					if (IsSizeReduced(newCount))
					{
						ReleaseClients(newCount);
						return;
					}
					ATArrayList newLicenseClientColl = new ATArrayList();
					List<ATSingleLicenseClient> currentClients = GetCurrentClients();
					newLicenseClientColl.AddRange(currentClients);
					List<ATSingleLicenseClient> newClients = GetNewClients(newCount);
					newLicenseClientColl.AddRange(newClients);
					m_licenses = new ATSingleLicenseClientCollection(newLicenseClientColl);
					m_licenses.RegisterListener();
				}
				finally
				{
					// Runs after an early return from shrinking and after a failure while creating
					// seats. SizeLimit therefore holds newCount even when the collection ended up
					// smaller.
					m_request.SizeLimit = newCount;
				}
			}
		}

		private bool IsSizeNotChanged(int newCount)
		{
			return m_licenses.Count == newCount;
		}

		private bool IsSizeReduced(int newCount)
		{
			return newCount < m_licenses.Count;
		}

		private void ReleaseClients(int newCount)
		{
			// Walks down from the last index to newCount. For 5 seats and newCount 2, it removes
			// indices 4, 3 and 2. The Count > 0 guard ends the loop at empty when newCount is
			// negative.
			for (int Index = m_licenses.Count - 1; Index >= newCount && m_licenses.Count > 0; Index--)
			{
				ATLicenseServices.ResetLicenseLeaseTime(m_licenses[Index].Guid);
				m_licenses.RemoveAt(Index);
			}
		}

		private List<ATSingleLicenseClient> GetCurrentClients()
		{
			return m_licenses.Cast<ATSingleLicenseClient>().ToList();
		}

		private List<ATSingleLicenseClient> GetNewClients(int newCount)
		{
			List<ATSingleLicenseClient> newClients = new List<ATSingleLicenseClient>();
			// Always positive here, because equal and smaller counts were handled earlier. For 2
			// seats and newCount 5, three seats are created.
			int newClientsCount = newCount - m_licenses.Count;
			// Each seat is requested with a fresh guid as UsedBy, so each request is distinct. The
			// caller's UsedBy is saved here and restored after the loop.
			string Backup_UsedBy = m_request.UsedBy;
			for (int Index = 0; Index < newClientsCount; Index++)
			{
				m_request.UsedBy = ATGuid.NewGuid().ToString();
				ATSingleLicenseClient l_seat = ATLicenseServices.CreateSingleLicenseClient(m_request);
				// The parent polls its seats, so a seat leaves the poll cycle before it joins the collection.
				l_seat.UsePollCycleService = false;
				newClients.Add(l_seat);
			}
			m_request.UsedBy = Backup_UsedBy;
			return newClients;
		}

		public TimeSpan PollCycleInterval
		{
			get
			{ return m_PollCycleInterval; }
			set
			{
				m_PollCycleInterval = value;
				// Registers this parent first, then passes the same interval to every seat under
				// the lock.
				RegisterByPollCycleService();

				lock (m_licenses)
				{

					foreach (ATSingleLicenseClient licenseClient in m_licenses)
					{
						licenseClient.PollCycleInterval = value;
					}
				}
			}
		}

		internal void SetDesiredProductLicense(int a_productCode, int a_edition, int a_version, bool a_demo)
		{

			// Seats keep these values and use them to build a replacement request when a lease
			// renewal fails in their own poll event.
			foreach (ATSingleLicenseClient licenseClient in m_licenses)
			{
				licenseClient.SetDesiredProductLicense(a_productCode, a_edition, a_version, a_demo);
			}
		}


		/// <summary>
		/// Constructor for a valid license
		/// </summary>
		/// <param name="a_licenses">Licenses</param>
		/// <param name="a_request">Information about TenantGuid and Tenant name</param>
		public ATMultibleLicenseClient(ATSingleLicenseClientCollection a_licenses, ATLicenseRequestMultipleLicenses a_request)
		{
			this.m_request = a_request;
			m_licenses = (ATSingleLicenseClientCollection)a_licenses;
			// The state is derived from the count only at construction. An empty collection gives
			// NO_MORE_LICENSE, and any seat gives VALID_LICENSES.
			if (m_licenses.Count == 0)
			{
				SetState(ATMultibleLicenseClient.enumLicenseState.NO_MORE_LICENSE);
			}
			else
			{
				SetState(ATMultibleLicenseClient.enumLicenseState.VALID_LICENSES);
			}
		}
		/// <summary>
		/// Constructor for a empty license list
		/// </summary>
		/// <param name="a_state"></param>
		/// <param name="a_request">The request, so the list can grow later</param>
		public ATMultibleLicenseClient(ATMultibleLicenseClient.enumLicenseState a_state, ATLicenseRequestMultipleLicenses a_request)
		{
			// This constructor keeps the empty default collection.
			this.m_request = a_request;
			// Takes the state as given and keeps the empty default collection, so
			// UpdateLicenseCount can grow it later from a_request.
			SetState(a_state);
		}

		/// <summary>
		/// Fires the OnChange event
		/// </summary>
		private void FireOnChange(ATLicenseServices.LicenseChangeFlags a_flags, ATGuidCollection a_clientGuids)
		{
			if (OnChange != null)
			{
				OnChange(a_flags, a_clientGuids);
			}
		}

		/// <summary>
		/// This routine is triggered by the poll cycle service, independend from the license application lease time
		/// </summary>
		public void PollCycleTimerEvent()
		{
			try
			{
				lock (m_licenses)
				{
					if (m_nextPollCycle < DateTime.Now)
					{
						// Clears earlier change records so that the events below report only what
						// this cycle changed.
						m_licenses.ClearChangeInfos();

						try
						{
							for (int Index = 0; Index < m_licenses.Count; Index++)
							{
								bool Backup_isAlive = default(bool);
								try
								{
									// IsAlive is read before polling so the catch can decide
									// removal. If IsAlive itself throws, the flag stays false and
									// the seat is removed.
									Backup_isAlive = m_licenses[Index].IsAlive();
									m_licenses[Index].PollCycleTimerEvent();
								}
								catch (ATException)
								{
									if (!Backup_isAlive)
									{
										m_licenses.RemoveAt(Index);
										// Steps back so the seat that shifted into this slot is
										// not skipped.
										Index--;
									}
								}
							}
						}
						catch (ATException) { }

						// fire client changes
						if (m_licenses.GetChangeInfo(ATLicenseServices.LicenseChangeFlags.CHANGED).Count > 0)
						{
							// Events fire in a fixed order: CHANGED, NEW, then REMOVED. Each one
							// carries the guids recorded for that kind of change.
							FireOnChange(ATLicenseServices.LicenseChangeFlags.CHANGED, m_licenses.GetChangeInfo(ATLicenseServices.LicenseChangeFlags.CHANGED));
						}
						if (m_licenses.GetChangeInfo(ATLicenseServices.LicenseChangeFlags.NEW).Count > 0)
						{
							FireOnChange(ATLicenseServices.LicenseChangeFlags.NEW, m_licenses.GetChangeInfo(ATLicenseServices.LicenseChangeFlags.NEW));
						}
						if (m_licenses.GetChangeInfo(ATLicenseServices.LicenseChangeFlags.REMOVED).Count > 0)
						{
							FireOnChange(ATLicenseServices.LicenseChangeFlags.REMOVED, m_licenses.GetChangeInfo(ATLicenseServices.LicenseChangeFlags.REMOVED));
						}


						// The next deadline is set only after a full cycle. If an exception
						// reaches the outer catch, the deadline stays as it was and the next tick
						// tries again.
						m_nextPollCycle = DateTime.Now.Add(m_PollCycleInterval);
					}
				}
			}
			catch (Exception exc)
			{
				// Errors are logged and swallowed, so the poll service keeps calling this client.
				ATLogManager.WriteLog(new ATLogEntryData(ATLogLevel.ERROR, "Atlas.LogCategory.License",
					exc.ToString(),
					"CALBEREL.Atlas.License.ATMultiLicenseClient.PollCycleTimerEvent")
				);
			}
		}

		public bool IsAlive()
		{
			return true;
		}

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
		/// <summary>
		/// The m_timerRegistered flag makes repeat calls harmless. Enabling registers once and sets
		/// the first deadline one interval ahead. Disabling unregisters if registered and resets
		/// the deadline to MinValue.
		/// </summary>
		public void RegisterByPollCycleService()
		{
			if (m_usePollCycleService)
			{
				if (!m_timerRegistered)
				{
					ATLicensePollCycleService.Register(this);
					m_nextPollCycle = DateTime.Now.Add(m_PollCycleInterval);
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
}
