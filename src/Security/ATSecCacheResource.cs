/*
 * Remembers, per right name, whether access was allowed, and keeps a version counter that rises on
 * every Clear.
 */
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Security
{
	internal class ATSecCacheResource
	{
		private Dictionary<string, bool> m_cache = new Dictionary<string, bool>();

		internal ATSecCacheResource()
		{
		}


		private long m_nbCleared = 0;
		internal long CacheVersion
		{
			// Interlocked.Read gives an untorn 64-bit read even in 32-bit processes.
			get { return System.Threading.Interlocked.Read(ref m_nbCleared); }
		}


		internal void Clear()
		{
			System.Threading.Interlocked.Increment(ref m_nbCleared);
			m_cache.Clear();
		}

		internal void Add(string a_right, bool a_allowed)
		{
			m_cache[a_right] = a_allowed;
		}

		/// <summary>
		/// Discards the write if Clear ran after the caller read CacheVersion. For example, a
		/// result computed under version 3 is not stored once a Clear has raised the version to 4.
		/// </summary>
		internal void Add(string a_right, bool a_allowed, long a_cacheVersion)
		{
			if (CacheVersion != a_cacheVersion)
				return;

			m_cache[a_right] = a_allowed;
		}

		internal bool TryGetValue(string a_right, out bool a_allowed)
		{
			return m_cache.TryGetValue(a_right, out a_allowed);
		}

		#region DIAGNOSTIC

		/// <summary>
		/// Lists all cached right names, then reports whether a_right is cached as allowed, cached
		/// as denied, or not cached at all.
		/// </summary>
		internal string GetDebugString(string a_right)
		{
			String s = "";
			char ch1 = (char)13;
			char ch2 = (char)10;
			String newline = ch1.ToString() + ch2.ToString();
			if (m_cache.Count == 0)
			{
				s += "Cache ist <empty>" + newline;
				s += "--- End get" + newline + newline;
				return s;
			}
			foreach (string str in m_cache.Keys)
			{
				s += str + newline;
			}
			bool contains, res;
			contains = m_cache.TryGetValue(a_right, out res);
			if (contains)
			{
				if (res) s += "Recht '" + a_right + "' ist ALLOWED" + newline;
				else s += "Recht '" + a_right + "' ist DENIED" + newline;
			}
			else
			{
				s += "Recht '" + a_right + "' ist UNCACHED" + newline;
			}
			s += "--- End get" + newline + newline;
			return s;
		}
		#endregion
	}
}
