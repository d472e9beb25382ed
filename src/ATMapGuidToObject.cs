using System;
using System.Collections;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Map from guids to objects. A missing guid reads as null.
	/// </summary>
	[Serializable]
	public class ATMapGuidToObject
	{
		private readonly Hashtable m_map = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// The object stored under a_key, or null.
		/// </summary>
		public object this[ATGuid a_key]
		{
			get { return m_map[a_key]; }
			set { m_map[a_key] = value; }
		}

		/// <summary>
		/// Removes a_key; a missing key is ignored.
		/// </summary>
		public void Remove(ATGuid a_key)
		{
			m_map.Remove(a_key);
		}

		/// <summary>
		/// Removes all entries.
		/// </summary>
		public void Clear()
		{
			m_map.Clear();
		}
	}
}
