/*
 * Tests for the worker of ATWcfConnectionMonitor through RecordingMonitor, which overrides the
 * task and timeout hooks to record what the worker passes to them. Gate can hold the worker inside
 * OnSignalTask, which lets a test keep one task running while others wait in the queue. The tests
 * cover task order and the single state change, idle timeouts, suspending with cancellation of
 * queued tasks, and Close ending the worker thread. WaitFor polls for up to five seconds and then
 * returns without failing, so the assertion after it reports a timeout.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CALBEREL.Atlas.ExternalProcess;
using CALBEREL.Atlas.ExternalProcess.Server;
using Xunit;

namespace CALBEREL.Atlas.Tests.ExternalProcess
{
	public class ATWcfConnectionMonitorTests
	{
		/// <summary>
		/// A task that counts its cancellations.
		/// </summary>
		private class CountedTask : IWcfConnectionTask
		{
			public int Cancelled;

			public WcfConnectionTaskType TaskType
			{
				get { return WcfConnectionTaskType.User; }
			}

			public void Cancel()
			{
				Interlocked.Increment(ref Cancelled);
			}
		}

		/// <summary>
		/// Records the tasks and timeouts it gets; a task waits for Gate, and the first task opens
		/// the connection.
		/// </summary>
		private class RecordingMonitor : ATWcfConnectionMonitor
		{
			public readonly List<IWcfConnectionTask> Tasks = new List<IWcfConnectionTask>();
			/// <summary>
			/// Starts set, so tasks run at once unless a test resets the gate.
			/// </summary>
			public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);
			public int Timeouts;

			/// <summary>
			/// The same interval is passed for both timing arguments.
			/// </summary>
			public RecordingMonitor(int a_checkTimeInMs) : base(null, a_checkTimeInMs, a_checkTimeInMs)
			{
			}

			protected override bool OnSignalTask(IWcfConnectionTask a_task)
			{
				Gate.Wait();
				lock (Tasks)
				{
					Tasks.Add(a_task);
				}
				// Every task sets Opened, yet the test expects only one change event, so setting
				// the same state again raises nothing.
				State = ATWcfConnectionState.Opened;
				return true;
			}

			protected override bool OnSignalTimeout()
			{
				Interlocked.Increment(ref Timeouts);
				return true;
			}

			public int TaskCount
			{
				// Locked because the worker thread adds to Tasks while the test thread reads the
				// count.
				get { lock (Tasks) return Tasks.Count; }
			}
		}

		private static void WaitFor(Func<bool> a_condition)
		{
			DateTime l_end = DateTime.UtcNow.AddSeconds(5);
			while (!a_condition() && DateTime.UtcNow < l_end)
				Thread.Sleep(10);
		}

		[Fact]
		public void Worker_RunsTasksInOrder_RaisesStateChange_AndTimesOutWhenIdle()
		{
			using (RecordingMonitor l_monitor = new RecordingMonitor(50))
			{
				List<ATWcfConnectionStateEventArgs> l_changes = new List<ATWcfConnectionStateEventArgs>();
				l_monitor.ConnectionStateChanged += (s, e) => l_changes.Add(e);
				// AddTask before Start returns false.
				Assert.False(l_monitor.AddTask(new ATWcfConnectionTask(WcfConnectionTaskType.OpenConnection)));
				Assert.True(l_monitor.Start());

				ATWcfConnectionTask[] l_tasks = { new ATWcfConnectionTask(WcfConnectionTaskType.OpenConnection), new ATWcfConnectionTask(WcfConnectionTaskType.UpdateLogging), new ATWcfConnectionTask(WcfConnectionTaskType.CloseConnection) };
				foreach (ATWcfConnectionTask l_task in l_tasks)
					Assert.True(l_monitor.AddTask(l_task));

				WaitFor(() => l_monitor.TaskCount == 3);
				Assert.Equal(l_tasks, l_monitor.Tasks);

				// Three tasks give only one change, from Udef to Opened.
				ATWcfConnectionStateEventArgs l_change = Assert.Single(l_changes);
				Assert.Equal(ATWcfConnectionState.Udef, l_change.OldState);
				Assert.Equal(ATWcfConnectionState.Opened, l_change.NewState);

				// With a 50 ms interval and no more tasks, the idle timeout hook has to run at
				// least twice.
				WaitFor(() => l_monitor.Timeouts >= 2);
				Assert.True(l_monitor.Timeouts >= 2);
			}
		}

		[Fact]
		public void SuspendMonitor_CancelsQueuedTasks_AndRefusesNewOnes()
		{
			using (RecordingMonitor l_monitor = new RecordingMonitor(60000))
			{
				// The closed gate holds the first task inside OnSignalTask, and the sleep gives
				// the worker time to take it, so the next two tasks stay in the queue.
				l_monitor.Gate.Reset();
				Assert.True(l_monitor.Start());
				CountedTask l_running = new CountedTask();
				Assert.True(l_monitor.AddTask(l_running));
				Thread.Sleep(200);
				CountedTask l_queued1 = new CountedTask();
				CountedTask l_queued2 = new CountedTask();
				Assert.True(l_monitor.AddTask(l_queued1));
				Assert.True(l_monitor.AddTask(l_queued2));

				Assert.True(l_monitor.SuspendMonitor());
				Assert.True(l_monitor.IsMonitorSuspended());
				// Suspending cancels each queued task exactly once, and after that new tasks are
				// refused.
				Assert.Equal(1, l_queued1.Cancelled);
				Assert.Equal(1, l_queued2.Cancelled);
				Assert.False(l_monitor.AddTask(new CountedTask()));

				l_monitor.Gate.Set();
				Thread.Sleep(200);
				// Once the gate opens, only the task that was already running gets recorded.
				Assert.Equal(new IWcfConnectionTask[] { l_running }, l_monitor.Tasks);
			}
		}

		[Fact]
		public void Close_EndsTheWorkerThread()
		{
			// Close is called directly here instead of a using block, and afterwards AddTask is
			// refused as well.
			RecordingMonitor l_monitor = new RecordingMonitor(60000);
			Assert.True(l_monitor.Start());
			WaitFor(() => l_monitor.IsMonitorAlive());
			Assert.True(l_monitor.IsMonitorAlive());

			l_monitor.Close();
			WaitFor(() => !l_monitor.IsMonitorAlive());
			Assert.False(l_monitor.IsMonitorAlive());
			Assert.False(l_monitor.AddTask(new CountedTask()));
		}
	}
}
