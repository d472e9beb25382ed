using System;
using System.Runtime.Serialization;
using System.Collections;
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.Security
{
	#region class ATAcEntry

	/// <summary>
	/// Helper class to store entries of the access list.
	/// </summary>
	[Serializable]
	public sealed class ATACEntry
	{

		#region member variables
        
		/// <summary>
		/// Indicates whether the entry represents a denied entry or a permitted entry.
		/// </summary>
		bool	            m_bAllowed;
		ATGuid m_id;
		
		#endregion member variables


		#region constructor
  
		/// <summary>
		/// Constructor of the creates a new permitted or denied access control list entry.
		/// </summary>
		/// <param name="a_id">The <see cref="ATGuid"> GUID </see> of the entry holder (ATUser, ATContainer).</param>
		/// <param name="a_bAllowed">the AccessControl setting for this entry.</param>
		public ATACEntry ( ATGuid    a_id,
						   bool      a_bAllowed)
            {
			// The system user can never appear as an entry holder; such an entry throws here and
			// so also fails in Clone.
			if(a_id.Equals(ATServices.UserXSSystemGuid))
				throw new System.ArgumentException();
			m_id = a_id;
			m_bAllowed = a_bAllowed;
            }
		#endregion constructor


		#region friend member functions

		internal bool IsDenied()
            {
			return !m_bAllowed;
            }

        /// <summary>
        /// Returns true if the entry is allowed.
        /// </summary>
		/// <returns>result of the check</returns>
		internal bool IsAllowed()
            {
			return m_bAllowed;
            }
		#endregion friend member functions

		
		#region member properties
		internal ATGuid Id { get { return m_id; } }
		/// <summary>
		/// Returns a string which represents the current ATAcEntry.
		/// </summary>
		/// <returns>string representation of this object</returns>
		public override System.String ToString()
            {
            string        sZw = "";

			if (IsAllowed())
				sZw = "Allowed";
			else
				sZw = "Denied";
			      
		    sZw = sZw + ", " + m_id.ToString();
			
			return sZw;
            }
		#endregion member properties


		#region public member functions
        /// <summary>
        /// Clones this object. 
        /// </summary>
        /// <returns>A copy of this list, no new GUIDs will be created along the way.</returns>
		public ATACEntry Clone()
			{
			var newEntry = new ATACEntry(m_id, m_bAllowed);
			return newEntry;
			}
		#endregion public member functions

		#region internal member functions
		/// <summary>
		/// Compares this object with another.
		/// </summary>
		/// <param name="a_other">the object to be compared with this</param>
		/// <returns>0 if both objects are equal, -1 otherwise</returns>
		internal int CompareWith(ATACEntry a_other)
		{
			// Only equality is reported: 0 for equal, -1 for anything else, so this cannot be used
			// for sorting.
			if(a_other == null)
				return -1;
			if(ReferenceEquals(this, a_other))
				return 0;
			if(this.m_bAllowed != a_other.m_bAllowed)
				return -1;
			// ATGuid is compared with the != operator, so the result depends on how ATGuid defines
			// that operator.
			if(this.m_id != a_other.m_id)
				return -1;
			return 0;
		}
		#endregion internal member functions
    }

	#endregion class ATAcEntry



	#region class ATACList

	/// <summary>
	/// List of ATACEntries defining the access control of a single right in a specific role.
	/// </summary>
	[Serializable]
	public sealed class ATACList : ISerializable
	{
		#region member variables

		/// <summary>
		/// Name of the right.
		/// </summary>
		string						m_right;

		/// <summary>
		/// The list of entries.
		/// </summary>
		ArrayList					m_list;

		/// <summary>
		/// Lock object for the list.
		/// </summary>
		object						m_muxList = 1;

		#endregion member variables

		#region constructor
		/// <summary>
		/// Constructor with the right string identifier
		/// </summary>
		/// <param name="a_right">Name of the right</param>
		public ATACList(string a_right)
			{
			// The list is created lazily; a null list means no entries were ever added.
			lock(m_muxList)
				{
				m_list = null;
				m_right = a_right;
				}
			}
		#endregion constructor

		#region public member functions
		/// <summary>
		/// Appends an explicit allow or deny entry to list.
		/// </summary>
		/// <param name="a_entry">the new entry</param>
		public void Add(ATACEntry a_entry)
			{
			lock(m_muxList)
				{
				if(m_list == null)
					{
					m_list = new ArrayList();
					// The synchronized wrapper guards single calls on the list; compound steps
					// still rely on m_muxList.
					m_list = ArrayList.Synchronized(m_list);
					}
				m_list.Add(a_entry);
				}
			}

		/// <summary>
		/// Inserts an explicit allow or deny entry to start of list.
		/// </summary>
		/// <param name="a_entry">the entry to be added</param>
		public void Insert(ATACEntry a_entry)
			{
			lock(m_muxList)
				{
				if(m_list == null)
					{
					m_list = new ArrayList();
					m_list = ArrayList.Synchronized(m_list);
					}
				// Entries are kept in order and new ones go to the front, so list order matters
				// wherever entries are checked in sequence.
				m_list.Insert(0, a_entry);
				}
			}
		
		/// <summary>
		/// Removes an explicit (allow or deny) entry from the access list.
		/// </summary>
		/// <param name="a_entry">the entry to be removed</param>
		public void Remove(ATACEntry a_entry)
			{
			lock(m_muxList)
				{
				if(m_list == null)
					return;
				// Removal uses ArrayList equality, which for ATACEntry is reference equality, so a
				// clone or an equal new entry is not removed.
				m_list.Remove(a_entry);
				}
			}


		/// <summary>
		/// Removes all explicit (allow or deny) entries from the list.
		/// </summary>
		public void Clear()
			{
			lock(m_muxList)
				{
				if(m_list == null)
					return;
				m_list.Clear();
				}
			}

		#endregion public member functions

		#region internal member functions

		internal IEnumerator GetEnumerator()
			{
			lock(m_muxList)
				{
				if(m_list == null)
					{
					m_list = new ArrayList();
					m_list = ArrayList.Synchronized(m_list);
					}
				// The enumerator is returned after the lock is released, so a concurrent Add or
				// Remove can make it throw during iteration.
				return m_list.GetEnumerator();
				}
			}
		#endregion

		#region member properties

		/// <summary>
		/// Returns the name of the right.
		/// </summary>
		public string Right { get { return m_right; } }

		/// <summary>
		/// Returns the internal list of entries.
		/// </summary>
		internal ArrayList List { get { return m_list; } }

		/// <summary>
		/// Returns a string which represents the current object.
		/// </summary>
		/// <returns>string representation of this object</returns>
		public override string ToString()    
            {
			System.String     sZw; 

			sZw = "Right '" + m_right + "': ";

			lock(m_muxList)
				{
				if(m_list == null)
					{
					sZw += "null";
					}
				else
					{
					// The list itself is locked as well so that enumeration is not broken by
					// concurrent changes through the synchronized wrapper.
					lock(m_list)
						{
						sZw += "\n";
						foreach(ATACEntry entry in m_list)
							sZw += entry.ToString() + "\n";
						}
					}
				}
			return sZw;
            }
		#endregion member properties

		#region ISerializable Members

		/// <summary>
		/// Writes the right and the entries to the serialization data.
		/// </summary>
		/// <param name="a_info">serialization data</param>
		/// <param name="a_context">serialization context</param>
		public void GetObjectData(SerializationInfo a_info, StreamingContext a_context)
			{
			lock(m_muxList)
				{
				a_info.AddValue("m_right",		m_right );
				// A null list is written as null, and deserialization restores it as null, so lazy
				// creation keeps working afterwards.
				a_info.AddValue("m_list",       m_list);
				}
			}

		/// <summary>
		/// Restores the object from serialized form.
		/// </summary>
		/// <param name="a_info">serialization data</param>
		/// <param name="a_context">serialization context</param>
		internal void SetObjectData(SerializationInfo a_info, StreamingContext a_context)
			{
			m_right		  = a_info.GetString		("m_right");
			// No lock is taken because this only runs from the deserialization constructor, before
			// any other thread can see the object.
			m_list		  = (ArrayList) a_info.GetValue	("m_list", typeof(ArrayList));
			}
		#endregion

		#region serialization support
		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="a_info">serialization data</param>
		/// <param name="a_context">serialization context</param>
		public ATACList(SerializationInfo a_info, StreamingContext a_context)
			{
			SetObjectData(a_info, a_context);
			}
		#endregion serialization support

		#region public member functions

		/// <summary>
		/// Clones this object. 
		/// </summary>
		/// <returns>A copy of this list, no new GUIDs will be created along the way.</returns>
		public ATACList Clone()
			{
			var newList = new ATACList(m_right);

			lock(m_muxList)
				{
				if(m_list == null)
					return newList;

				// Each entry is cloned, so the copy shares no entry objects with this list.
				lock(m_list)
					{
					foreach(ATACEntry entry in m_list)
						{
						var clonedEntry = entry.Clone();
						newList.Add(clonedEntry);
						}
					}
				}
			return newList;
			}
		#endregion public member functions

		#region internal member functions
		/// <summary>
		/// Compares this object with another.
		/// </summary>
		/// <param name="a_other">the object to be compared with this</param>
		/// <returns>0 if both objects are equal, -1 otherwise</returns>
		internal int CompareWith(ATACList a_other)
			{
			if(a_other == null)
				return -1;
			if(ReferenceEquals(this, a_other))
				return 0;
			if(this.m_right != a_other.m_right)
				return -1;

			lock(m_muxList)
				{
				// A null list and an empty list count as equal, e.g. a list never used equals one
				// that was cleared.
				if((m_list == null || m_list.Count == 0) &&
				   (a_other.m_list == null || a_other.m_list.Count == 0))
					return 0;
				if(m_list != null && a_other.m_list != null)
					{
					if(m_list.Count != a_other.m_list.Count)
						return -1;
					lock(m_list)
						{
						// Order is significant: the same entries in a different order compare as
						// unequal.
						for(int i = 0; i < m_list.Count; i++)
							{
							var entry = m_list[i] as ATACEntry;
							ATACEntry otherEntry = null;
							try
								{
								// The other list is read without its lock; a concurrent change can
								// throw, and that is reported as unequal.
								otherEntry = a_other.m_list[i] as ATACEntry;
								}
							catch
								{
								return -1;
								}
							if(otherEntry == null)
								return -1;
							if(entry.CompareWith(otherEntry) != 0)
								return -1;
							}
						}
					return 0;
					}
				// Here exactly one side is null and the other is non-empty, so the lists differ.
				return -1;
				}
        }

		#endregion

	}
	#endregion class ATACList

    #region class ATACMap


    /// <summary>
    /// Hashtable of ATACList maintaining all ATACLists of one ATContainer.
    /// </summary>
	[Serializable]
	public sealed class ATACMap: ISerializable
		{
		#region member variables


        /// <summary>
        /// Hashtable of ATACLists of a resource. The key is the <see cref="ATACList.Right">right's name</see>
        /// </summary>
		Hashtable m_table;

		/// <summary>
		/// Lock object for the hashtable.
		/// </summary>
		object m_muxTable = 1;

		#endregion member variables

		#region constructors


        /// <summary>
        /// Creates an empty map.
        /// </summary>
		public ATACMap()
			{
			// The table is created lazily on first Add, Get or GetExisting.
			lock(m_muxTable)
				{
				this.m_table = null;
				}
			}
		#endregion constructors

		#region public member functions

        /// <summary>
        /// Tests wether any lists are contained.
        /// </summary>
        /// <returns>result of the test</returns>
		public bool IsEmpty()
			{
			lock(m_muxTable)
				{
				if(this.m_table == null)
					return true;
				else
					return this.m_table.Count == 0;
				}
			}

        /// <summary>
        /// Stores the <paramref name="a_list"/> in the hashtable.
        /// </summary>
        /// <param name="a_list">list of ATACEntries to be stored</param>
		public void Add(ATACList a_list)
			{
			lock(m_muxTable)
				{
				if(this.m_table == null)
					{
					this.m_table = new Hashtable();
					this.m_table = Hashtable.Synchronized(this.m_table);
					}

				// The right name is the table key, so a null or empty name is rejected;
				// Hashtable.Add throws if the right is already present.
				if(a_list.Right == null || a_list.Right == "")
					throw new System.ArgumentException();

				this.m_table.Add(a_list.Right, a_list);
				}
			}



        /// <summary>
        /// Returns the  ATACEntries for a specific right in a specified role.
        /// </summary>
        /// <param name="a_right">the rights name</param>
        /// <returns>object storing the ATAcEntries</returns>
		public ATACList Get(string a_right)
			{
			if(a_right == null || a_right == "")
				throw new System.ArgumentException();

			object ret = null;
			lock(m_muxTable)
				{
				if(this.m_table == null)
					{
					// Even a read creates the table, so after Get the map is no longer in its null
					// state, although IsEmpty still reports true.
					this.m_table = new Hashtable();
					this.m_table = Hashtable.Synchronized(this.m_table);
					}
                ret = this.m_table[a_right];
				}

			if(ret == null)
				return null;
			// Only exact ATACList values are accepted; anything else found under the key, for
			// example after deserialization, throws.
			if(ret.GetType() != typeof(ATACList))
				throw new System.ArgumentException();
			return (ATACList) ret;
			}


        /// <summary>
        /// Returns the  <see cref="ATACEntry"> ATACEntries </see> for a specific right in a specified role. Creates an empty ATACEntries object if it can't be found.
        /// </summary>
        /// <param name="a_right">the rights name</param>
        /// <returns>object storing the ATACEntries</returns>
		public ATACList GetExisting(string a_right)
			{
			// The map lock is held across lookup and insert so that two callers cannot both create
			// a list for the same right; the lock is re-entered safely by Get on the same thread.
			lock(m_muxTable)
				{
				var ret = Get(a_right);
				if(ret == null)
					{
					ret = new ATACList(a_right);
					this.m_table[a_right] = ret;
					}
				return ret;
				}
			}


        /// <summary>
        /// Removes the ATACEntry for a specific right from the specific role.
        /// </summary>
		/// <param name="aRight">name of the right</param>
		public void Remove(string aRight)
			{
			if(aRight == null)
				throw new ArgumentNullException("aRight");

			lock(m_muxTable)
				{
				if(this.m_table == null)
					return;

				// Removing a right that is not present does nothing.
				this.m_table.Remove(aRight);
				}
			}

        


		/// <summary>
		/// Removes all rights defined in the hashtable.
		/// </summary>
		public void Clear()
			{
			lock(m_muxTable)
				{
				if(this.m_table == null)
					return;

				// Clearing resets to the null state instead of emptying the table, so the next use
				// creates a fresh table.
				this.m_table = null;
				}
			}

		#endregion public member functions

		#region member properties

        /// <summary>
        /// Returns a string which represents the current object.
        /// </summary>
		/// <returns>string representation of this object</returns>
		public override System.String ToString()
			{
			System.String ret = "";

			lock(m_muxTable)
				{
				if(this.m_table == null)
					return "null";

				lock(this.m_table)
					{
					var iter = this.m_table.GetEnumerator();
					while(iter.MoveNext())
						{
						var list = (ATACList) iter.Value;
						ret += list.ToString() + "\n";
						}
					}
				}


			return (ret);
			}
		#endregion member properties

		#region ISerializable Members 

		/// <summary>
		/// Writes the hashtable to the serialization data.
		/// </summary>
		/// <param name="a_info">serialization data</param>
		/// <param name="a_context">serialization context</param>
		public void GetObjectData(SerializationInfo a_info, StreamingContext a_context)
			{
			// The synchronized wrapper is written as a plain copy, because Mono cannot serialize it;
			// SetObjectData wraps it again.
			lock(m_muxTable)
				a_info.AddValue("m_table",		this.m_table == null ? null : new Hashtable(this.m_table));
			}

		/// <summary>
		/// Restores the object from serialized form.
		/// </summary>
		/// <param name="a_info">serialization data</param>
		/// <param name="a_context">serialization context</param>
		internal void SetObjectData(SerializationInfo a_info, StreamingContext a_context)
			{
			// No lock is taken because this only runs from the deserialization constructor; a null
			// table stays null.
			Hashtable table   = (Hashtable) a_info.GetValue	("m_table", typeof(Hashtable));
			this.m_table      = table == null ? null : Hashtable.Synchronized(table);
			}
		#endregion

		#region serialization support
		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="a_info">serialization data</param>
		/// <param name="a_context">serialization context</param>
		public ATACMap(SerializationInfo a_info, StreamingContext a_context)
			{
			SetObjectData(a_info, a_context);
			}
		#endregion serialization support

		#region public member functions
/// <summary>
        /// Clones this object. 
        /// </summary>
        /// <returns>A copy of this list, no new GUIDs will be created along the way.</returns>
		public ATACMap Clone()
			{
			var clone = new ATACMap();
			lock(m_muxTable)
				{
				if(this.m_table == null)
					return clone;

				lock(this.m_table)
					{
                    var iter = this.m_table.GetEnumerator();
					while(iter.MoveNext())
						{
						var list = (ATACList) iter.Value;
						var newList = list.Clone();
                        // Add throws on a duplicate right, which cannot happen here because the
                        // source keys are already unique.
                        clone.Add(newList);
						}
					}
				}

			return clone;
			}
		#endregion

		#region internal member functions
		/// <summary>
		/// Compares this object with another by comparing the hashtables entry by entry.
		/// </summary>
		/// <param name="a_other">the object to be compared with this</param>
		/// <returns>0 if both objects are equal, -1 otherwise</returns>
		internal int CompareWith(ATACMap a_other)
			{
			if(a_other == null)
				return -1;
			if(ReferenceEquals(this, a_other))
				return 0;

			lock(m_muxTable)
				{
				// Two maps whose tables are both null count as equal, but a null table and an
				// empty one do not, unlike list comparison.
				if(ReferenceEquals(this.m_table, a_other.m_table))
					return 0;
				if(this.m_table != null && a_other.m_table != null)
					{
					lock(this.m_table)
						{
						if(this.m_table.Count != a_other.m_table.Count)
							return -1;
						var iter = this.m_table.GetEnumerator();
						while(iter.MoveNext())
							{
							var list = (ATACList)iter.Value;
							// Lists are matched by right name, so table order does not matter; the
							// equal counts checked above mean no extra rights are missed.
							var otherList = a_other.m_table[list.Right] as ATACList;
							if(otherList == null)
								return -1;
							if(list.CompareWith(otherList) != 0)
								return -1;
							}
						return 0;
						}
					}
				else
					return -1;
				}
			}

		#endregion
	}
	#endregion class ATACMap
}
