using System;
using System.Collections.Generic;
using System.Threading;

namespace CALBEREL.Atlas.License
{
	/// <summary>
	/// The clock behind every licence renewal: once a second it hands a poll cycle timer event to
	/// each registered licence client, and each client decides by its own interval and lease
	/// whether to renew. A client is held weakly, so one that nobody holds any more drops out, and
	/// one that is no longer alive is unregistered.
	/// </summary>
	public static class ATLicensePollCycleService
	{
		private static readonly TimeSpan TimerPeriod = TimeSpan.FromSeconds(1);

		private static readonly List<WeakReference<IATLicenseClient>> m_clients = new List<WeakReference<IATLicenseClient>>();

		/// <summary>
		/// Started by the first registration; it is set again after each pass, so passes never
		/// overlap.
		/// </summary>
		private static Timer m_timer;

		/// <summary>
		/// Adds the client to the poll cycle; its first event comes with the next tick.
		/// </summary>
		public static void Register(IATLicenseClient a_client)
		{
			lock (m_clients)
			{
				m_clients.Add(new WeakReference<IATLicenseClient>(a_client));
				if (m_timer == null)
				{
					m_timer = new Timer(OnTimer, null, TimerPeriod, Timeout.InfiniteTimeSpan);
				}
			}
		}

		/// <summary>
		/// Removes the client from the poll cycle.
		/// </summary>
		public static void UnRegister(IATLicenseClient a_client)
		{
			lock (m_clients)
			{
				m_clients.RemoveAll(a_reference => a_reference.TryGetTarget(out IATLicenseClient l_client) && l_client == a_client);
			}
		}

		/// <summary>
		/// One pass over a copy of the registered clients, so a client may register or unregister
		/// clients from its event.
		/// </summary>
		private static void OnTimer(object a_state)
		{
			List<IATLicenseClient> l_clients = new List<IATLicenseClient>();
			lock (m_clients)
			{
				m_clients.RemoveAll(a_reference => !a_reference.TryGetTarget(out IATLicenseClient l_client));
				foreach (WeakReference<IATLicenseClient> l_reference in m_clients)
				{
					if (l_reference.TryGetTarget(out IATLicenseClient l_client))
					{
						l_clients.Add(l_client);
					}
				}
			}

			foreach (IATLicenseClient l_client in l_clients)
			{
				try
				{
					if (l_client.IsAlive())
					{
						l_client.PollCycleTimerEvent();
					}
					else
					{
						UnRegister(l_client);
					}
				}
				catch (Exception e)
				{
					ATLicenseServices.Log.ERROR(e);
				}
			}

			m_timer.Change(TimerPeriod, Timeout.InfiniteTimeSpan);
		}
	}
}
