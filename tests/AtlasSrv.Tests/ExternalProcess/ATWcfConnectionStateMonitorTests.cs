/*
 * Tests ATWcfConnectionStateMonitor, which polls a check delegate and raises
 * ConnectionStateChanged when the result differs from the current state. Changes are collected
 * under a lock because the handler runs on the monitor's thread, and Describe turns them into
 * "old>new" text after the monitor is disposed. The first test expects only two changes although
 * the delegate keeps returning Closed. The second test expects a forced error state to be reported
 * as one change and its exception to be kept.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CALBEREL.Atlas.ExternalProcess.Server;
using Xunit;

namespace CALBEREL.Atlas.Tests.ExternalProcess
{
	public class ATWcfConnectionStateMonitorTests
	{
		private static void WaitFor(Func<bool> a_condition)
		{
			DateTime l_end = DateTime.UtcNow.AddSeconds(5);
			while (!a_condition() && DateTime.UtcNow < l_end)
				Thread.Sleep(10);
		}

		private static string Describe(List<ATWcfConnectionStateEventArgs> a_changes)
		{
			lock (a_changes)
				return string.Join(",", a_changes.ConvertAll(c => c.OldState + ">" + c.NewState));
		}

		[Fact]
		public void Polling_ReportsEachChangeOfTheCheckedState()
		{
			int l_checks = 0;
			ATWcfConnectionStateMonitor.CheckStateDelegate l_check = (out ATWcfConnectionState a_state, out Exception a_exception) =>
			{
				// The first check gives Opened and every later check gives Closed, so at least
				// three checks must produce exactly Udef>Opened and Opened>Closed.
				a_state = Interlocked.Increment(ref l_checks) == 1 ? ATWcfConnectionState.Opened : ATWcfConnectionState.Closed;
				a_exception = null;
			};
			List<ATWcfConnectionStateEventArgs> l_changes = new List<ATWcfConnectionStateEventArgs>();
			using (ATWcfConnectionStateMonitor l_monitor = new ATWcfConnectionStateMonitor(null, l_check, 30, 30))
			{
				l_monitor.ConnectionStateChanged += (s, e) => { lock (l_changes) l_changes.Add(e); };
				l_monitor.Start();
				WaitFor(() => l_checks >= 3);
			}
			Assert.Equal("Udef>Opened,Opened>Closed", Describe(l_changes));
		}

		[Fact]
		public void ChangeToErrorState_IsReportedLikeAnyOtherChange()
		{
			ATWcfConnectionStateMonitor.CheckStateDelegate l_check = (out ATWcfConnectionState a_state, out Exception a_exception) =>
			{
				a_state = ATWcfConnectionState.Opened;
				a_exception = null;
			};
			List<ATWcfConnectionStateEventArgs> l_changes = new List<ATWcfConnectionStateEventArgs>();
			// The 60 s interval keeps the delegate's Opened result out of the changes; the test
			// expects only Udef>Closed.
			using (ATWcfConnectionStateMonitor l_monitor = new ATWcfConnectionStateMonitor(null, l_check, 60000, 60000))
			{
				l_monitor.ConnectionStateChanged += (s, e) => { lock (l_changes) l_changes.Add(e); };
				l_monitor.Start();
				InvalidOperationException l_error = new InvalidOperationException("lost");
				l_monitor.ChangeToErrorState(l_error);

				// ChangeToErrorState sets the state to Closed and keeps the given exception
				// instance.
				Assert.Equal(ATWcfConnectionState.Closed, l_monitor.State);
				Assert.Same(l_error, l_monitor.LastException);
			}
			Assert.Equal("Udef>Closed", Describe(l_changes));
		}
	}
}
