using System.Collections;
using System.Collections.Specialized;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>A collection of property names and values.</summary>
	public class ATDirectoryPropertyDictionary : IEnumerable
	{
		/// <summary>Internal Collection</summary>
		protected Hashtable	m_table = new Hashtable ();

		#region Constructors

		/// <summary>default constructor</summary>
		public ATDirectoryPropertyDictionary() {}

		#endregion

		#region IEnumerable Members

		/// <summary>Gets an IEnumerator for this ATDirectoryPropertyDictionary.</summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new ATDirectoryPropertyDictionaryEnumerator (m_table.GetEnumerator ());
		}

		#endregion

		#region Public Methods

		/// <summary>Indexer</summary> 
		public ATDirectoryProperty this[string a_name]
		{
			// Lookup is case-sensitive by name and returns null when the property is missing.
			get { return m_table[a_name] as ATDirectoryProperty; }
		}

		/// <summary>Add a new ATDirectoryProperty to the collection (Key=name)</summary>
		public void Add(ATDirectoryProperty a_obj)
		{
			// Keyed by Name; a second property with the same name makes Hashtable.Add throw
			// ArgumentException.
			m_table.Add (a_obj.Name, a_obj);
		}

		public void Remove (string a_name)
		{
			m_table.Remove (a_name);
		}

		public void Remove (ATDirectoryProperty a_obj)
		{
			Remove (a_obj.Name);
		}

		/// <summary>Removes all objects from the collection.</summary>
		public void Clear()
		{
			m_table.Clear ();
		}

		/// <summary>Gets the number of property name-value pairs contained in this ATDirectoryPropertyDictionary.</summary>
		public int Count
		{
			get { return m_table.Count; }
		}

		/// <summary>Gets a StringCollection containing the propertynames.</summary>
		public StringCollection Names
		{
			get
			{
				ICollection		keys = m_table.Keys;
				// Builds a fresh copy each time, so changing the returned collection does not
				// touch the dictionary.
				StringCollection names = new StringCollection ();
				foreach (string key in keys)
					names.Add (key);

				return names;
			}
		}
		#endregion

		#region Private ATDirectoryPropertyDictionaryEnumerator

		/// <summary>
		/// Enumerator for ATDirectoryPropertyDictionary.
		/// </summary>
		public class ATDirectoryPropertyDictionaryEnumerator : IEnumerator
		{
			IEnumerator	m_enumerator;

			internal ATDirectoryPropertyDictionaryEnumerator (IEnumerator a_enumerator)
			{
				m_enumerator = a_enumerator;
			}

			#region IEnumerator Members

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			public object Current
			{
				get
				{
					// Yields the ATDirectoryProperty values, not the name/value pairs.
					DictionaryEntry	dict = (DictionaryEntry) m_enumerator.Current;
					return dict.Value;
				}
			}

			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			public bool	MoveNext ()
			{
				return m_enumerator.MoveNext ();
			}

			/// <summary>
			/// Sets the enumerator to it's initial position, which is before the first element in the collection.
			/// </summary>
			public void Reset ()
			{
				m_enumerator.Reset ();
			}

			#endregion
		}

		#endregion
	}
}
