namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// A licensed feature, known by its name; two features with the same name are equal.
	/// </summary>
	[Serializable]
	public class ATFeature
	{
		/// <summary>
		/// Name of the feature.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public ATFeature(string a_name)
		{
			Name = a_name;
		}

		/// <summary>
		/// True for a feature of the same name.
		/// </summary>
		public override bool Equals(object a_obj)
		{
			ATFeature l_other = a_obj as ATFeature;
			return l_other != null && l_other.Name == Name;
		}

		/// <summary>
		/// Hash code of the name.
		/// </summary>
		public override int GetHashCode()
		{
			return Name == null ? 0 : Name.GetHashCode();
		}

		/// <summary>
		/// The name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
