/*
 * A typed list of ATTemplateListEntry built on CollectionBase. The int indexer and Add, Insert,
 * Remove, IndexOf and Contains all go through the base List, so OnValidate checks each value
 * written. The name indexer scans InnerList directly. GetEnumerator wraps the base enumerator so
 * foreach yields typed entries.
 */
using System;
using System.Collections;

namespace CALBEREL.Atlas.Template
{
	/// <summary>
	/// Liste von Templates
	/// </summary>
	[Serializable]
	public class ATTemplateEntryCollection : CollectionBase
	{
		new public ATTemplateListEntry this[int a_index]
		{
			get
			{
				return (ATTemplateListEntry)List[a_index];
			}

			set
			{
				List[a_index] = value;
			}
		}

		public ATTemplateListEntry this[string a_name]
		{
			get
			{
				foreach(ATTemplateListEntry entry in InnerList)
				{
					// Both names are lowercased before comparing, so "Report" and "report" match.
					// The first match in insertion order is returned; null is returned when
					// nothing matches.
					if(entry.Name.ToLower()==a_name.ToLower())
						return entry;
				}

				return null;
			}
		}

		public IATTemplateListEntryEnumerator GetEnumerator()
		{
			// The wrapper only forwards calls to the base enumerator, so adding or removing
			// entries during iteration behaves as it does for CollectionBase.
			return new IIATTemplateListEntryEnumerator(base.GetEnumerator());
		}

		new public int Count
		{
			get
			{
				return List.Count;
			}
		}

		/// <summary>
		/// Eintrag hinzufügen
		/// </summary>
		/// <param name="value">Einzufügender Eintrag</param>
		/// <returns>Index des eingefügten Eintrages</returns>
		public int Add(ATTemplateListEntry value)
		{
			return List.Add(value);
		}

		public void Clear()
		{
			 List.Clear();
		}

		public int IndexOf(ATTemplateListEntry value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index,ATTemplateListEntry value)
		{
			List.Insert(index,value);
		}

		public void Remove(ATTemplateListEntry value)
		{
			List.Remove(value);
		}

		public bool Contains(ATTemplateListEntry value)
		{
			return List.Contains(value);
		}

		protected override void OnValidate(object value)
		{
			// Accepts any value whose full type name contains the text "ATTemplateListEntry". Any
			// other value throws ArgumentException before the list changes.
			if (value.GetType().ToString().IndexOf("ATTemplateListEntry") < 0) 
				throw new ArgumentException(ResX.Ids_ExceptionWrongValueTypeForCollection("ATTemplateEntryCollection","ATTemplateListEntry"), "value");
		}

		#region Helper classes
		internal class IIATTemplateListEntryEnumerator : IATTemplateListEntryEnumerator
		{
			private IEnumerator m_enumerator;

			internal IIATTemplateListEntryEnumerator(IEnumerator a_enumerator)
			{
				m_enumerator = a_enumerator;
			}

			public ATTemplateListEntry Current
			{
				get
				{
					// The cast uses "as", so a non-entry object yields null rather than throwing.
					return m_enumerator.Current as ATTemplateListEntry;	
				}
			}

			public void Reset()
			{
				m_enumerator.Reset();
			}

			public bool MoveNext()
			{
				return m_enumerator.MoveNext();
			}	
			
			object System.Collections.IEnumerator.Current
			{
				get 
				{
					return m_enumerator.Current;
				}
			}
		}
		#endregion

		#region Interfaces
		public interface IATTemplateListEntryEnumerator : IEnumerator
		{
			/// <summary>
			/// Re-declares Current with "new" so callers get ATTemplateListEntry without casting.
			/// </summary>
			new ATTemplateListEntry Current{get;}
		}
		#endregion
	}
}
