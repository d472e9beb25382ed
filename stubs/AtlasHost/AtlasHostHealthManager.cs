// Stand-in of the Atlas server's health manager module, served as
// ATLoaderServices.ObjectNameHealthManager. It counts the pending database calls that
// ATDataConnection reports. Members that no job calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Threading;

using CALBEREL.Atlas.HealthManagement;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Health manager stand-in: the count of pending database calls.
	/// </summary>
	public class AtlasHostHealthManager : IATHealthManager
	{
		/// <summary>
		/// Each database call moves one long counter up or down with Interlocked, and
		/// PendingDataBaseCalls reads it with Interlocked.Read so a 32-bit process never sees half
		/// an update; the count has no floor, so a decrement before any increment reads -1.
		/// </summary>
		private long m_pendingDataBaseCalls;

		public void IncrementPendingDataBaseCalls()
		{
			Interlocked.Increment(ref m_pendingDataBaseCalls);
		}

		public void DecrementPendingDataBaseCalls()
		{
			Interlocked.Decrement(ref m_pendingDataBaseCalls);
		}

		public long PendingDataBaseCalls
		{
			get { return Interlocked.Read(ref m_pendingDataBaseCalls); }
		}

		public void Register(IATHealthClient client)
		{
			throw new NotSupportedException();
		}

		public void Unregister(IATHealthClient client)
		{
			throw new NotSupportedException();
		}

		public bool IsSafeMode
		{
			get { throw new NotSupportedException(); }
		}

		public bool IsCleanUpRunning
		{
			get { throw new NotSupportedException(); }
		}

		public double TotalProcessorCpuTime
		{
			get { throw new NotSupportedException(); }
		}

		public double TotalProcessorCPUTime10
		{
			get { throw new NotSupportedException(); }
		}

		public DateTime ScheduledCleanUpTime
		{
			get { throw new NotSupportedException(); }
		}

		public void IncrementPendingTotalWcfCalls()
		{
			throw new NotSupportedException();
		}

		public void DecrementPendingTotalWcfCalls()
		{
			throw new NotSupportedException();
		}

		public long PendingTotalWcfCalls
		{
			get { throw new NotSupportedException(); }
		}

		public void IncrementPendingLongRunningWcfCalls()
		{
			throw new NotSupportedException();
		}

		public void DecrementPendingLongRunningWcfCalls()
		{
			throw new NotSupportedException();
		}

		public long PendingLongRunningWcfCalls
		{
			get { throw new NotSupportedException(); }
		}

		public List<ATHealthWarning> GetWarnings()
		{
			throw new NotSupportedException();
		}

		public void ForceCheck()
		{
			throw new NotSupportedException();
		}
	}
}
