/*
 * A string collection that holds a directory property's values and compares by content. Equality
 * is order-sensitive and compares element by element; ATDirectoryProperty.Equals relies on the !=
 * operator here to compare its value lists.
 */
using System;
using System.Collections.Specialized;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>This class holds a collection with string values.</summary>
	public class ATDirectoryValue : StringCollection
	{
		#region Constructors

		/// <summary>Default constructor</summary>
		public ATDirectoryValue() {}

		/// <summary>Constructor with string</summary>
		public ATDirectoryValue (string a_value)
		{
			Add (a_value);
		}

		/// <summary>Constructor with array of string</summary>
		public ATDirectoryValue (String[] a_values)
		{
			// A null array throws here.
			foreach (string str in a_values)
				Add (str);
		}

		#endregion

		#region Properties

		/// <summary>Gets the string array of the collection</summary>
		public string[] ValueArray
		{
			get
			{
				// Returns a copy; changing the array does not change the collection.
				string[] src = new string[Count];
				CopyTo (src, 0);
				return src;
			}
			set
			{
				// Existing values are discarded first, so a null array throws with the collection
				// already empty.
				Clear ();
				foreach (string str in value)
					Add (str);
			}
		}

		#endregion
		
		#region Public Methods

		public override bool Equals (object a_obj)
		{
			// A non-null argument of another type returns false.
			ATDirectoryValue	compare = a_obj as ATDirectoryValue;

			if ((object) compare == null)
				return false;

			if (((object) this) == a_obj)
				return true;

			// Order and case matter. {"a","b"} and {"b","a"} have equal counts, but the loop
			// returns false at index 0.
			if (Count != compare.Count)
				return false;

			for (int i = 0; i < Count; i++)
				if (this [i] != compare [i])
					return false;

			return true;
		}

		public static bool operator == (ATDirectoryValue a_obj1, ATDirectoryValue a_obj2)
		{
			// Checks null by reference first, so a null left side gives true only when the right
			// side is also null.
			if ((object) a_obj1 == null)
			{
				if ((object) a_obj2 == null)
					return true;
				else
					return false;
			}
			else
				return a_obj1.Equals (a_obj2);
		}

		public static bool operator != (ATDirectoryValue a_obj1, ATDirectoryValue a_obj2)
		{
			if ((object) a_obj1 == null)
			{
				if ((object) a_obj2 != null)
					return true;
				else
					return false;
			}
			else
				return !a_obj1.Equals (a_obj2);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		#endregion
	}
}
