using System;
using System.Collections;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Map from names to objects. A missing name reads as null, and enumerating the map gives
	/// its values.
	/// </summary>
	[Serializable]
	public class ATMapStringToObject
	{
		private readonly Hashtable m_map;

		/// <summary>
		/// Creates an empty map.
		/// </summary>
		public ATMapStringToObject()
		{
			m_map = Hashtable.Synchronized(new Hashtable());
		}

		private ATMapStringToObject(ATMapStringToObject a_other)
		{
			lock (a_other.m_map.SyncRoot)
			{
				m_map = Hashtable.Synchronized(new Hashtable(a_other.m_map));
			}
		}

		/// <summary>
		/// The object stored under a_key, or null.
		/// </summary>
		public object this[string a_key]
		{
			get { return m_map[a_key]; }
			set { m_map[a_key] = value; }
		}

		/// <summary>
		/// Stores a_value under a_key unless the key is taken; true if it was stored.
		/// </summary>
		public bool TryAdd(string a_key, object a_value)
		{
			lock (m_map.SyncRoot)
			{
				if (m_map.ContainsKey(a_key))
				{
					return false;
				}
				m_map.Add(a_key, a_value);
				return true;
			}
		}

		/// <summary>
		/// A copy of the map that holds the same objects.
		/// </summary>
		public ATMapStringToObject Clone()
		{
			return new ATMapStringToObject(this);
		}

		/// <summary>
		/// Enumerates the values of a copy of the map.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			lock (m_map.SyncRoot)
			{
				return new ArrayList(m_map.Values).GetEnumerator();
			}
		}
	}
}
