using System;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Event arguments carrying one value.
	/// </summary>
	/// <typeparam name="T">Type of the value</typeparam>
	[Serializable]
	public class ATEventArg<T> : EventArgs
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="a_value">The value of the event</param>
		public ATEventArg(T a_value)
		{
			Value = a_value;
		}

		/// <summary>
		/// The value of the event.
		/// </summary>
		public T Value { get; private set; }
	}
}
