using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Collections.Concurrent;

namespace CALBEREL.Atlas
{
    /// <summary>
    /// Displays a list of unique elements (using a Dictionary) with corresponding values. When dequeueing it ensures that no same key will be displayed twice.
    /// </summary>
    public class ATDictionaryQueue<TKey, TValue>
    {
        private readonly Queue<TKey> m_queue =  new Queue<TKey>();
        private readonly Dictionary<TKey, TValue> m_dictionary = new Dictionary<TKey, TValue>();
        private readonly object m_syncRoot = new object();
        /// <summary>
        /// Counts keys waiting in the queue; each new key releases it once, so a wait returns
        /// roughly once for each key.
        /// </summary>
        private Semaphore m_semaphore = new Semaphore(0, Int32.MaxValue);

        /// <summary>
        /// Clears the dictionary and the queue.
        /// </summary>
        public void Clear()
        {
            lock (m_queue)
            {
                m_queue.Clear();
                m_dictionary.Clear();
                // The counts left from before the clear are taken, so they do not wake waiters for
                // entries that are gone; the semaphore stays, so a waiter blocked on it still wakes
                // for the next entry.
                while (m_semaphore.WaitOne(0))
                {
                }
            }
        }

        /// <summary>
        /// Adds the inserted object in a synchronized queue.
        /// </summary>
        /// <param name="a_key">Key of the object to be inserted.</param>
        /// <param name="a_value">Object to be inserted.</param>
        public virtual void Enqueue(TKey a_key, TValue a_value)
        {//wird mehrfach bei jedem Log posten von Atlas/XAdmin ausgeführt
            lock (m_queue)
            {
                // An existing key keeps its place in the queue and only its value is replaced, so
                // a key is never queued twice and the newest value wins.
                if (m_dictionary.ContainsKey(a_key))
                {
                    m_dictionary[a_key] = a_value;
                }
                else
                {
                    m_dictionary.Add(a_key, a_value);
                    m_queue.Enqueue(a_key);
                    // Released only for new keys, which keeps the semaphore count matched to the
                    // number of queued keys.
                    m_semaphore.Release(1);//erhöht den Zähler EventQueue um 1
                }
            }
        }

        /// <summary>
        /// Returns an inserted value after an amount of time if no values have been inserted. 
        /// </summary>
        /// <param name="a_waitTime">Time to wait for if the queue is empty.</param>
        /// <returns>Removed value from the queue or default(TValue) object if nothing has been enqueued in the selected time.</returns>
        public virtual TValue WaitForDequeue(TimeSpan a_waitTime)
        {
            // Returns default(TValue) on timeout, so callers cannot tell a timeout apart from a
            // stored default value.
            if (m_semaphore.WaitOne(a_waitTime))
            {
                return DequeueEntry();
            }
            else
            {
                return default(TValue);
            }
        }

        /// <summary>
        /// Returns an inserted value when a new one is inserted
        /// </summary>
        /// <returns>The next inserted value in the queue.</returns>
        public virtual TValue Dequeue()
        {//wird in ATLogDispatcher.DispatchThreadStart mehrfach ausgeführt
            // Takes the semaphore count of the entry it removes, so a later WaitForDequeue does
            // not return for an entry that is already gone.
            m_semaphore.WaitOne();
            return DequeueEntry();
        }

        /// <summary>
        /// Removes the first queued key and returns its value; default(TValue) when the queue is empty.
        /// </summary>
        private TValue DequeueEntry()
        {
            lock (m_queue)
            {
                // An empty queue returns default instead of throwing; this happens after
                // AbortWaiting wakes a waiter with no entry to take.
                if (m_queue.Count == 0)
                {
                    return default(TValue);
                }

                TKey key = m_queue.Dequeue();
                if (key != null)
                {
                    TValue value = m_dictionary[key];
                    // Removing the key after it is read lets a later Enqueue of the same key add
                    // it again as a new entry.
                    m_dictionary.Remove(key);
                    return value;
                }
                else
                {
                    return default(TValue);
                }
            }
        }

        /// <summary>
        /// Releases the semaphore a_count times so that blocked WaitForDequeue calls return; with
        /// an empty queue each of them then gets default(TValue).
        /// </summary>
        public virtual void AbortWaiting(int a_count)
        {
            m_semaphore.Release(a_count);
        }
    }
}
