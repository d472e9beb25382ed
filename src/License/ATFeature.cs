namespace CALBEREL.Atlas.License
{
	using System;

	/// <summary>
	/// A licensed feature, known by its name; two features with the same name are equal.
	/// </summary>
	[Serializable]
	public class ATFeature
	{
		public string Name { get; private set; }

		public ATFeature(string a_name)
		{
			Name = a_name;
		}

		public override bool Equals(object a_obj)
		{
			ATFeature l_other = a_obj as ATFeature;
			return l_other != null && l_other.Name == Name;
		}

		public override int GetHashCode()
		{
			return Name == null ? 0 : Name.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
