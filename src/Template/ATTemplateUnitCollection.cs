using System;
using System.Collections;
using System.Collections.Specialized;

namespace CALBEREL.Atlas.Template
{
	/// <summary>
	/// Liste von Templates
	/// </summary>
	[Serializable]
	public class ATTemplateUnitCollection : CollectionBase
	{
		new public ATTemplateUnit this[int a_index]
		{
			get
			{
				return (ATTemplateUnit)List[a_index];
			}

			set
			{
				List[a_index] = value;
			}
		}

		/// <summary>
		/// Case-insensitive; first hit or null. Unlike Contains(string), which compares
		/// case-sensitively.
		/// </summary>
		public ATTemplateUnit this[string a_unitName]
		{
			get
			{
				foreach(ATTemplateUnit entry in InnerList)
				{
					if(entry.UnitName.ToLower()==a_unitName.ToLower())
						return entry;
				}

				return null;
			}
		}

		/// <summary>
		/// Für den übergebenen Pfad werden die links ausgerichteten Treffer zurückgebeben.
		/// Also zum Beispiel für Path = Business.Template1
		/// 1. testet,ob der Path identisch mit einem der Eintäge von UnitName ist.
		/// Falls nicht
		/// 2. testet links ausgerichtete Treffer für Business.Template1.*
		/// </summary>
		/// <param name="a_path">Pfad</param>
		/// <returns>UnitCollection</returns>
		public ArrayList QueryLeftMatch(string a_path)
		{
			ArrayList rc = new ArrayList();

			foreach(ATTemplateUnit entry in List)
			{
				if(entry.UnitName.IndexOf(a_path) == 0)
				{
					rc.Add(entry);
				}
			}
			return rc;
		}

		public IATTemplateUnitEnumerator GetEnumerator()
		{
			return new IIATTemplateUnitEnumerator(base.GetEnumerator());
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
		public int Add(ATTemplateUnit value)
		{
			return List.Add(value);
		}

		public void Clear()
		{
			 List.Clear();
		}

		public int IndexOf(ATTemplateUnit value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index,ATTemplateUnit value)
		{
			List.Insert(index,value);
		}

		public void Remove(ATTemplateUnit value)
		{
			List.Remove(value);
		}

		public bool Contains(ATTemplateUnit value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Deep copy of the value lists, but every copy gets a fresh guid, so copies never compare
		/// equal by guid to the originals.
		/// </summary>
		public ATTemplateUnitCollection Duplicate()
		{
			ATTemplateUnitCollection returnUnitCollection = new ATTemplateUnitCollection();

			foreach(ATTemplateUnit tmpUnit in List)
			{
				StringCollection tmpValues = null;

				// A null value list stays null in the copy; an empty list becomes a new empty
				// list.
				if(tmpUnit.Values!=null)
				{
					tmpValues = new StringCollection();

					if(tmpUnit.Values.Count > 0)
					{
						// StringCollection has no copy constructor, so values go through an array.
						string [] tmpStr = new string [tmpUnit.Values.Count];
						tmpUnit.Values.CopyTo(tmpStr,0);
						tmpValues.AddRange(tmpStr);
					}
				}
				ATTemplateUnit tmpTemplateUnit = new ATTemplateUnit(ATGuid.NewGuid(),tmpUnit.UnitName,tmpValues,tmpUnit.IsDefault(), tmpUnit.Department);
				returnUnitCollection.Add(tmpTemplateUnit);  
			}
			return returnUnitCollection;
		}

		/// <summary>
		/// Gibt zurück, ob der übergebene Value-Name in der Collection enthalten ist.
		/// </summary>
		/// <param name="a_name">NAme der Value (z.B.: ***_BITEL_REG)</param>
		/// <returns>True, falls der Name in der Collection gefunden wird.</returns>
		public bool Contains(string a_name)
		{
			foreach(ATTemplateUnit templateUnit in List)
			{
				if(templateUnit.UnitName == a_name)
					return true;
			}
			return false;
		}

		protected override void OnValidate(object value)
		{
			// Substring check on the type name; "ATTemplateUnitCollection" itself would also pass
			// it.
			if (value.GetType().ToString().IndexOf("ATTemplateUnit") < 0) 
				throw new ArgumentException(ResX.Ids_ExceptionWrongValueTypeForCollection("ATTemplateUnitCollection","ATTemplateUnit"), "value");
		}

		#region Helper classes
		internal class IIATTemplateUnitEnumerator : IATTemplateUnitEnumerator
		{
			private IEnumerator m_enumerator;

			internal IIATTemplateUnitEnumerator(IEnumerator a_enumerator)
			{
				m_enumerator = a_enumerator;
			}

			public ATTemplateUnit Current
			{
				get
				{
					return m_enumerator.Current as ATTemplateUnit;	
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
		public interface IATTemplateUnitEnumerator : IEnumerator
		{
			new ATTemplateUnit Current{get;}
		}
		#endregion
	}
}
