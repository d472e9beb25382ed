using System;

namespace CALBEREL.Atlas.Connection
{
	/// <summary>
	/// Holds a contract that the object factory resolved.
	/// </summary>
	public class ATContractWrapper<T> where T : class
	{
		private readonly T m_interface;

		/// <summary>
		/// Wraps a_interface.
		/// </summary>
		public ATContractWrapper(T a_interface)
		{
			m_interface = a_interface;
		}

		/// <summary>
		/// The contract.
		/// </summary>
		public T Interface
		{
			get { return m_interface; }
		}
	}
}
