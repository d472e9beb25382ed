/*
 * Tests ATDictionaryQueue, a keyed queue whose waits block until an entry is present or a timeout
 * passes. A key enqueued again keeps its first place but takes the newest value, and a wait that
 * times out returns the default value. Dequeue and Clear leave no stale count that would let a
 * later wait return early.
 */
using System;
using System.Diagnostics;
using System.Threading;

using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	public class DictionaryQueueTests
	{
		[Fact]
		public void ARequeuedKeyKeepsItsPlaceWithTheNewestValue()
		{
			ATDictionaryQueue<string, int> l_queue = new ATDictionaryQueue<string, int>();
			l_queue.Enqueue("a", 1);
			l_queue.Enqueue("b", 2);
			l_queue.Enqueue("a", 3);
			// Trace: a, b, then a again; a keeps first place but now holds 3, so the waits give 3,
			// then 2, then 0 at the timeout.
			Assert.Equal(3, l_queue.WaitForDequeue(TimeSpan.FromSeconds(1)));
			Assert.Equal(2, l_queue.WaitForDequeue(TimeSpan.FromSeconds(1)));
			Assert.Equal(0, l_queue.WaitForDequeue(TimeSpan.FromMilliseconds(50)));
		}

		[Fact]
		public void DequeueAndClearLeaveNoCountBehind()
		{
			ATDictionaryQueue<string, int> l_queue = new ATDictionaryQueue<string, int>();
			l_queue.Enqueue("a", 1);
			Assert.Equal(1, l_queue.Dequeue());
			Stopwatch l_watch = Stopwatch.StartNew();
			Assert.Equal(0, l_queue.WaitForDequeue(TimeSpan.FromMilliseconds(300)));
			// The wait must run nearly its full time, since an early return would mean the dequeue
			// left a count behind.
			Assert.True(l_watch.ElapsedMilliseconds >= 250);

			l_queue.Enqueue("b", 2);
			l_queue.Clear();
			l_watch.Restart();
			Assert.Equal(0, l_queue.WaitForDequeue(TimeSpan.FromMilliseconds(300)));
			Assert.True(l_watch.ElapsedMilliseconds >= 250);
			l_queue.Enqueue("b", 4);
			Assert.Equal(4, l_queue.WaitForDequeue(TimeSpan.FromSeconds(1)));

			// a waiter blocked before the clear still gets the next entry
			int l_got = 0;
			// Blocks for up to five seconds on another thread.
			Thread l_waiter = new Thread(() => l_got = l_queue.WaitForDequeue(TimeSpan.FromSeconds(5)));
			l_waiter.Start();
			// Gives the waiter time to block before the clear.
			Thread.Sleep(200);
			l_queue.Clear();
			l_queue.Enqueue("c", 5);
			Assert.True(l_waiter.Join(TimeSpan.FromSeconds(10)));
			// The clear did not release the waiter empty-handed, and it received the entry added
			// afterwards.
			Assert.Equal(5, l_got);
		}
	}
}
