using System.Collections.Specialized;

using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Wert für eine ATUnit im Registry.
	/// <br>Hilfsklasse vereinfacht das Umformen vom String bzw StringVektor zu einem StringCollection. </br>
	/// </summary>
	public class ATRegistryValue : StringCollection
	{
		/// <summary>
		/// Der Konstruktor.
		/// </summary>
		public ATRegistryValue(){}

		/// <summary>
		/// Der Konstruktor.
		/// </summary>
		/// <param name="a_value">Der String als Wert.</param>
		public ATRegistryValue(string a_value)
		{
			this.Add(a_value);		
		}

		/// <summary>
		/// Der Konstruktor.
		/// </summary>
		/// <param name="a_values">Die Werte als StringVektor.</param>
		public ATRegistryValue(string [] a_values)
		{
			// Null gives an empty collection, which SetMemberValue treats as no value.
			if ( a_values != null )
			{
				foreach(string value in a_values)
				{
					this.Add(value);	
				}
			}
		}
		/// <summary>
		/// Gibt den StringCollection als StringVector zurück.
		/// </summary>
		public string[] ValueArray
		{
			get
			{
				// Returns a new copy each time, so changes to the array do not reach the
				// collection.
				string[] arr = new string[this.Count];
				this.CopyTo(arr, 0);
				return arr;
			}

			set
			{
				// Replaces existing entries with the given values. A null value throws.
				this.Clear();
				foreach (string val in value)
				{
					this.Add(val);
				}
			}
		}
	}
}
