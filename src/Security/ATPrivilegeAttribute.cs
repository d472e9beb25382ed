using System;

namespace CALBEREL.Atlas.Security
{
	/// <summary>
	/// This is the attribute to use in assemblies of container assemblies
	/// to register privilege attribute classes.
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
	public class ATPrivilegeAttribute : CALBEREL.Atlas.ATNamedAttributeBase
	{
		/// <summary> this is the index of the privilege </summary>
		private int m_index;

		/// <summary>
		/// a_index is the bit position used by PrivilegeBits. Only 0..63 produce a set bit.
		/// </summary>
		public ATPrivilegeAttribute(string a_name, int a_index) : base(a_name)
		{
			m_index = a_index;
		}

		/// <summary>
		/// The bit index of this privilege.
		/// </summary>
		public int Index
		{
			get { return m_index; }
		}


		/// <summary>
		/// This builds a bitfield with the nth bit set.
		/// </summary>
		public ATPrivilegeBits PrivilegeBits
		{
			// Returns a new instance on each call, so changing the result does not affect this
			// attribute.
			get
			{
				ATPrivilegeBits retBits = new ATPrivilegeBits(m_index);
				return retBits;
			}
		}

	}
}
